namespace TeldaRex.Mod.PropertyTabPage
{
    partial class ModSetRepAxsOther
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModSetRepAxsOther));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.group2 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.colorEdit1 = new DevExpress.XtraEditors.ColorEdit();
            this.btnEdit2 = new DevExpress.XtraEditors.ButtonEdit();
            this.chk8 = new DevExpress.XtraEditors.CheckEdit();
            this.chk7 = new DevExpress.XtraEditors.CheckEdit();
            this.chk6 = new DevExpress.XtraEditors.CheckEdit();
            this.chk5 = new DevExpress.XtraEditors.CheckEdit();
            this.txt1 = new DevExpress.XtraEditors.TextEdit();
            this.ts1 = new DevExpress.XtraEditors.ToggleSwitch();
            this.cbx3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbx2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.group1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.chk1 = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group2)).BeginInit();
            this.group2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ts1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group1)).BeginInit();
            this.group1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutMain
            // 
            this.layoutMain.Controls.Add(this.group2);
            this.layoutMain.Controls.Add(this.group1);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Margin = new System.Windows.Forms.Padding(6);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.Root = this.layoutControlGroup1;
            this.layoutMain.Size = new System.Drawing.Size(940, 1063);
            this.layoutMain.TabIndex = 0;
            this.layoutMain.Text = "layoutControl1";
            // 
            // group2
            // 
            this.group2.Controls.Add(this.layoutControl2);
            this.group2.Location = new System.Drawing.Point(24, 229);
            this.group2.Margin = new System.Windows.Forms.Padding(6);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(892, 305);
            this.group2.TabIndex = 5;
            this.group2.Text = "图例";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.colorEdit1);
            this.layoutControl2.Controls.Add(this.btnEdit2);
            this.layoutControl2.Controls.Add(this.chk8);
            this.layoutControl2.Controls.Add(this.chk7);
            this.layoutControl2.Controls.Add(this.chk6);
            this.layoutControl2.Controls.Add(this.chk5);
            this.layoutControl2.Controls.Add(this.txt1);
            this.layoutControl2.Controls.Add(this.ts1);
            this.layoutControl2.Controls.Add(this.cbx3);
            this.layoutControl2.Controls.Add(this.cbx2);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(3, 44);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup3;
            this.layoutControl2.Size = new System.Drawing.Size(886, 258);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // colorEdit1
            // 
            this.colorEdit1.EditValue = System.Drawing.Color.Empty;
            this.colorEdit1.Location = new System.Drawing.Point(560, 154);
            this.colorEdit1.Margin = new System.Windows.Forms.Padding(6);
            this.colorEdit1.Name = "colorEdit1";
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.colorEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.colorEdit1.Size = new System.Drawing.Size(302, 36);
            this.colorEdit1.StyleController = this.layoutControl2;
            this.colorEdit1.TabIndex = 13;
            this.colorEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit2_ButtonClick);
            // 
            // btnEdit2
            // 
            this.btnEdit2.Location = new System.Drawing.Point(123, 163);
            this.btnEdit2.Margin = new System.Windows.Forms.Padding(6);
            this.btnEdit2.Name = "btnEdit2";
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.btnEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color")});
            this.btnEdit2.Properties.Mask.EditMask = "[1-9]";
            this.btnEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnEdit2.Size = new System.Drawing.Size(299, 36);
            this.btnEdit2.StyleController = this.layoutControl2;
            this.btnEdit2.TabIndex = 12;
            this.btnEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit2_ButtonClick);
            // 
            // chk8
            // 
            this.chk8.Location = new System.Drawing.Point(665, 24);
            this.chk8.Margin = new System.Windows.Forms.Padding(6);
            this.chk8.Name = "chk8";
            this.chk8.Properties.Caption = "边框";
            this.chk8.Size = new System.Drawing.Size(197, 34);
            this.chk8.StyleController = this.layoutControl2;
            this.chk8.TabIndex = 11;
            // 
            // chk7
            // 
            this.chk7.Location = new System.Drawing.Point(461, 24);
            this.chk7.Margin = new System.Windows.Forms.Padding(6);
            this.chk7.Name = "chk7";
            this.chk7.Properties.Caption = "名称";
            this.chk7.Size = new System.Drawing.Size(196, 34);
            this.chk7.StyleController = this.layoutControl2;
            this.chk7.TabIndex = 10;
            // 
            // chk6
            // 
            this.chk6.Location = new System.Drawing.Point(234, 24);
            this.chk6.Margin = new System.Windows.Forms.Padding(6);
            this.chk6.Name = "chk6";
            this.chk6.Properties.Caption = "符号";
            this.chk6.Size = new System.Drawing.Size(188, 34);
            this.chk6.StyleController = this.layoutControl2;
            this.chk6.TabIndex = 9;
            // 
            // chk5
            // 
            this.chk5.Location = new System.Drawing.Point(24, 24);
            this.chk5.Margin = new System.Windows.Forms.Padding(6);
            this.chk5.Name = "chk5";
            this.chk5.Properties.Caption = "图例整体";
            this.chk5.Size = new System.Drawing.Size(202, 34);
            this.chk5.StyleController = this.layoutControl2;
            this.chk5.TabIndex = 8;
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(560, 66);
            this.txt1.Margin = new System.Windows.Forms.Padding(6);
            this.txt1.Name = "txt1";
            this.txt1.Properties.Mask.EditMask = "[1-9]\\d{0,2}";
            this.txt1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txt1.Size = new System.Drawing.Size(302, 36);
            this.txt1.StyleController = this.layoutControl2;
            this.txt1.TabIndex = 7;
            // 
            // ts1
            // 
            this.ts1.Location = new System.Drawing.Point(123, 66);
            this.ts1.Margin = new System.Windows.Forms.Padding(6);
            this.ts1.Name = "ts1";
            this.ts1.Properties.OffText = "水平布局";
            this.ts1.Properties.OnText = "垂直布局";
            this.ts1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ts1.Size = new System.Drawing.Size(299, 45);
            this.ts1.StyleController = this.layoutControl2;
            this.ts1.TabIndex = 6;
            this.ts1.Visible = false;
            // 
            // cbx3
            // 
            this.cbx3.Location = new System.Drawing.Point(560, 110);
            this.cbx3.Margin = new System.Windows.Forms.Padding(6);
            this.cbx3.Name = "cbx3";
            this.cbx3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx3.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbx3_Properties_CustomItemDisplayText);
            this.cbx3.Size = new System.Drawing.Size(302, 36);
            this.cbx3.StyleController = this.layoutControl2;
            this.cbx3.TabIndex = 5;
            this.cbx3.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbx3_CustomDisplayText);
            // 
            // cbx2
            // 
            this.cbx2.Location = new System.Drawing.Point(123, 119);
            this.cbx2.Margin = new System.Windows.Forms.Padding(6);
            this.cbx2.Name = "cbx2";
            this.cbx2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx2.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbx2_Properties_CustomItemDisplayText);
            this.cbx2.Size = new System.Drawing.Size(299, 36);
            this.cbx2.StyleController = this.layoutControl2;
            this.cbx2.TabIndex = 4;
            this.cbx2.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbx2_CustomDisplayText);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItem12,
            this.layoutItem13,
            this.layoutItem10,
            this.layoutItem11,
            this.layoutItem14,
            this.layoutItem16,
            this.layoutItem17,
            this.layoutItem15,
            this.layoutItem18,
            this.layoutItem19,
            this.emptySpaceItem2});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(886, 258);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutItem12
            // 
            this.layoutItem12.Control = this.ts1;
            this.layoutItem12.Location = new System.Drawing.Point(0, 42);
            this.layoutItem12.Name = "layoutItem12";
            this.layoutItem12.Size = new System.Drawing.Size(406, 53);
            this.layoutItem12.Text = "布局方式";
            this.layoutItem12.TextSize = new System.Drawing.Size(96, 29);
            this.layoutItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItem13
            // 
            this.layoutItem13.Control = this.txt1;
            this.layoutItem13.Location = new System.Drawing.Point(437, 42);
            this.layoutItem13.Name = "layoutItem13";
            this.layoutItem13.Size = new System.Drawing.Size(409, 44);
            this.layoutItem13.Text = "行/列数";
            this.layoutItem13.TextSize = new System.Drawing.Size(96, 29);
            // 
            // layoutItem10
            // 
            this.layoutItem10.Control = this.cbx2;
            this.layoutItem10.Location = new System.Drawing.Point(0, 95);
            this.layoutItem10.Name = "layoutItem10";
            this.layoutItem10.Size = new System.Drawing.Size(406, 44);
            this.layoutItem10.Text = "水平位置";
            this.layoutItem10.TextSize = new System.Drawing.Size(96, 29);
            // 
            // layoutItem11
            // 
            this.layoutItem11.Control = this.cbx3;
            this.layoutItem11.Location = new System.Drawing.Point(437, 86);
            this.layoutItem11.Name = "layoutItem11";
            this.layoutItem11.Size = new System.Drawing.Size(409, 44);
            this.layoutItem11.Text = "垂直位置";
            this.layoutItem11.TextSize = new System.Drawing.Size(96, 29);
            // 
            // layoutItem14
            // 
            this.layoutItem14.Control = this.chk5;
            this.layoutItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutItem14.Name = "layoutItem14";
            this.layoutItem14.Size = new System.Drawing.Size(210, 42);
            this.layoutItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem14.TextVisible = false;
            // 
            // layoutItem16
            // 
            this.layoutItem16.Control = this.chk7;
            this.layoutItem16.Location = new System.Drawing.Point(437, 0);
            this.layoutItem16.Name = "layoutItem16";
            this.layoutItem16.Size = new System.Drawing.Size(204, 42);
            this.layoutItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem16.TextVisible = false;
            // 
            // layoutItem17
            // 
            this.layoutItem17.Control = this.chk8;
            this.layoutItem17.Location = new System.Drawing.Point(641, 0);
            this.layoutItem17.Name = "layoutItem17";
            this.layoutItem17.Size = new System.Drawing.Size(205, 42);
            this.layoutItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem17.TextVisible = false;
            // 
            // layoutItem15
            // 
            this.layoutItem15.Control = this.chk6;
            this.layoutItem15.Location = new System.Drawing.Point(210, 0);
            this.layoutItem15.Name = "layoutItem15";
            this.layoutItem15.Size = new System.Drawing.Size(196, 42);
            this.layoutItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem15.TextVisible = false;
            // 
            // layoutItem18
            // 
            this.layoutItem18.Control = this.btnEdit2;
            this.layoutItem18.Location = new System.Drawing.Point(0, 139);
            this.layoutItem18.Name = "layoutItem18";
            this.layoutItem18.Size = new System.Drawing.Size(406, 79);
            this.layoutItem18.Text = "边框设置";
            this.layoutItem18.TextSize = new System.Drawing.Size(96, 29);
            // 
            // layoutItem19
            // 
            this.layoutItem19.Control = this.colorEdit1;
            this.layoutItem19.Location = new System.Drawing.Point(437, 130);
            this.layoutItem19.Name = "layoutItem19";
            this.layoutItem19.Size = new System.Drawing.Size(409, 88);
            this.layoutItem19.Text = "填充色";
            this.layoutItem19.TextSize = new System.Drawing.Size(96, 29);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(406, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(31, 218);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // group1
            // 
            this.group1.Controls.Add(this.layoutControl1);
            this.group1.Location = new System.Drawing.Point(24, 24);
            this.group1.Margin = new System.Windows.Forms.Padding(6);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(892, 197);
            this.group1.TabIndex = 4;
            this.group1.Text = "标题";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnEdit1);
            this.layoutControl1.Controls.Add(this.chk1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(3, 44);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup2;
            this.layoutControl1.Size = new System.Drawing.Size(886, 150);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnEdit1
            // 
            this.btnEdit1.Location = new System.Drawing.Point(75, 66);
            this.btnEdit1.Margin = new System.Windows.Forms.Padding(6);
            this.btnEdit1.Name = "btnEdit1";
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            editorButtonImageOptions4.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions4.Image")));
            this.btnEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Font"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color")});
            this.btnEdit1.Size = new System.Drawing.Size(787, 36);
            this.btnEdit1.StyleController = this.layoutControl1;
            this.btnEdit1.TabIndex = 7;
            this.btnEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit2_ButtonClick);
            // 
            // chk1
            // 
            this.chk1.Location = new System.Drawing.Point(24, 24);
            this.chk1.Margin = new System.Windows.Forms.Padding(6);
            this.chk1.Name = "chk1";
            this.chk1.Properties.Caption = "标题";
            this.chk1.Size = new System.Drawing.Size(838, 34);
            this.chk1.StyleController = this.layoutControl1;
            this.chk1.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItem4,
            this.layoutItem7});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(886, 150);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutItem4
            // 
            this.layoutItem4.Control = this.chk1;
            this.layoutItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutItem4.Name = "layoutItem4";
            this.layoutItem4.Size = new System.Drawing.Size(846, 42);
            this.layoutItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem4.TextVisible = false;
            // 
            // layoutItem7
            // 
            this.layoutItem7.Control = this.btnEdit1;
            this.layoutItem7.Location = new System.Drawing.Point(0, 42);
            this.layoutItem7.Name = "layoutItem7";
            this.layoutItem7.Size = new System.Drawing.Size(846, 68);
            this.layoutItem7.Text = "标题";
            this.layoutItem7.TextSize = new System.Drawing.Size(48, 29);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItem1,
            this.layoutItem2,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(940, 1063);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutItem1
            // 
            this.layoutItem1.Control = this.group1;
            this.layoutItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutItem1.Name = "layoutItem1";
            this.layoutItem1.Size = new System.Drawing.Size(900, 205);
            this.layoutItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem1.TextVisible = false;
            // 
            // layoutItem2
            // 
            this.layoutItem2.Control = this.group2;
            this.layoutItem2.Location = new System.Drawing.Point(0, 205);
            this.layoutItem2.Name = "layoutItem2";
            this.layoutItem2.Size = new System.Drawing.Size(900, 313);
            this.layoutItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 518);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(900, 505);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ModSetRepAxsOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "ModSetRepAxsOther";
            this.Size = new System.Drawing.Size(940, 1063);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.group2)).EndInit();
            this.group2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ts1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group1)).EndInit();
            this.group1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl group2;
        private DevExpress.XtraEditors.GroupControl group1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckEdit chk1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem4;
        private DevExpress.XtraEditors.ButtonEdit btnEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem7;
        private DevExpress.XtraEditors.ComboBoxEdit cbx3;
        private DevExpress.XtraEditors.ComboBoxEdit cbx2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem11;
        private DevExpress.XtraEditors.TextEdit txt1;
        private DevExpress.XtraEditors.ToggleSwitch ts1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem13;
        private DevExpress.XtraEditors.CheckEdit chk6;
        private DevExpress.XtraEditors.CheckEdit chk5;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem14;
        private DevExpress.XtraEditors.CheckEdit chk7;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem16;
        private DevExpress.XtraEditors.CheckEdit chk8;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem15;
        private DevExpress.XtraEditors.ButtonEdit btnEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem18;
        private DevExpress.XtraEditors.ColorEdit colorEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.FontDialog fontDialog;
    }
}
