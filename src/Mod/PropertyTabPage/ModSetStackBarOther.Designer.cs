namespace TeldaRex.Mod.PropertyTabPage
{
    partial class ModSetStackBarOther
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModSetStackBarOther));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.group3 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.chk10 = new DevExpress.XtraEditors.CheckEdit();
            this.chk9 = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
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
            this.chk4 = new DevExpress.XtraEditors.CheckEdit();
            this.cbx1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.chk2 = new DevExpress.XtraEditors.CheckEdit();
            this.chk1 = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.txtTopPadding = new DevExpress.XtraEditors.TextEdit();
            this.txtBottomPadding = new DevExpress.XtraEditors.TextEdit();
            this.txtLeftPadding = new DevExpress.XtraEditors.TextEdit();
            this.txtRightPadding = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group3)).BeginInit();
            this.group3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.chk4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopPadding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBottomPadding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeftPadding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRightPadding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutMain
            // 
            this.layoutMain.Controls.Add(this.group3);
            this.layoutMain.Controls.Add(this.group2);
            this.layoutMain.Controls.Add(this.group1);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.Root = this.layoutControlGroup1;
            this.layoutMain.Size = new System.Drawing.Size(506, 513);
            this.layoutMain.TabIndex = 0;
            this.layoutMain.Text = "layoutControl1";
            // 
            // group3
            // 
            this.group3.Controls.Add(this.layoutControl3);
            this.group3.Location = new System.Drawing.Point(12, 262);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(482, 142);
            this.group3.TabIndex = 0;
            this.group3.Text = "其他";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.chk10);
            this.layoutControl3.Controls.Add(this.chk9);
            this.layoutControl3.Controls.Add(this.txtLeftPadding);
            this.layoutControl3.Controls.Add(this.txtRightPadding);
            this.layoutControl3.Controls.Add(this.txtTopPadding);
            this.layoutControl3.Controls.Add(this.txtBottomPadding);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 21);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup4;
            this.layoutControl3.Size = new System.Drawing.Size(478, 119);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // chk10
            // 
            this.chk10.Location = new System.Drawing.Point(241, 12);
            this.chk10.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.chk10.Name = "chk10";
            this.chk10.Properties.Caption = "柱内文字";
            this.chk10.Size = new System.Drawing.Size(225, 19);
            this.chk10.StyleController = this.layoutControl3;
            this.chk10.TabIndex = 5;
            // 
            // chk9
            // 
            this.chk9.Location = new System.Drawing.Point(12, 12);
            this.chk9.Name = "chk9";
            this.chk9.Properties.Caption = "图版边框";
            this.chk9.Size = new System.Drawing.Size(225, 19);
            this.chk9.StyleController = this.layoutControl3;
            this.chk9.TabIndex = 4;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItem20,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem5,
            this.layoutControlItem4,
            this.emptySpaceItem6,
            this.layoutControlItem5,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.emptySpaceItem4});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(478, 119);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutItem20
            // 
            this.layoutItem20.Control = this.chk9;
            this.layoutItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutItem20.Name = "layoutItem20";
            this.layoutItem20.Size = new System.Drawing.Size(229, 23);
            this.layoutItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem20.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.chk10;
            this.layoutControlItem1.Location = new System.Drawing.Point(229, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(229, 23);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // group2
            // 
            this.group2.Controls.Add(this.layoutControl2);
            this.group2.Location = new System.Drawing.Point(12, 111);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(482, 147);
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
            this.layoutControl2.Location = new System.Drawing.Point(2, 21);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup3;
            this.layoutControl2.Size = new System.Drawing.Size(478, 124);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // colorEdit1
            // 
            this.colorEdit1.EditValue = System.Drawing.Color.Empty;
            this.colorEdit1.Location = new System.Drawing.Point(300, 83);
            this.colorEdit1.Name = "colorEdit1";
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.colorEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, (DevExpress.Utils.SuperToolTip)null)});
            this.colorEdit1.Size = new System.Drawing.Size(166, 22);
            this.colorEdit1.StyleController = this.layoutControl2;
            this.colorEdit1.TabIndex = 13;
            this.colorEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit2_ButtonClick);
            // 
            // btnEdit2
            // 
            this.btnEdit2.Location = new System.Drawing.Point(63, 88);
            this.btnEdit2.Name = "btnEdit2";
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.btnEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color")});
            this.btnEdit2.Properties.Mask.EditMask = "[1-9]";
            this.btnEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnEdit2.Size = new System.Drawing.Size(165, 22);
            this.btnEdit2.StyleController = this.layoutControl2;
            this.btnEdit2.TabIndex = 12;
            this.btnEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit2_ButtonClick);
            // 
            // chk8
            // 
            this.chk8.Location = new System.Drawing.Point(359, 12);
            this.chk8.Name = "chk8";
            this.chk8.Properties.Caption = "边框";
            this.chk8.Size = new System.Drawing.Size(107, 19);
            this.chk8.StyleController = this.layoutControl2;
            this.chk8.TabIndex = 11;
            // 
            // chk7
            // 
            this.chk7.Location = new System.Drawing.Point(249, 12);
            this.chk7.Name = "chk7";
            this.chk7.Properties.Caption = "名称";
            this.chk7.Size = new System.Drawing.Size(106, 19);
            this.chk7.StyleController = this.layoutControl2;
            this.chk7.TabIndex = 10;
            // 
            // chk6
            // 
            this.chk6.Location = new System.Drawing.Point(126, 12);
            this.chk6.Name = "chk6";
            this.chk6.Properties.Caption = "符号";
            this.chk6.Size = new System.Drawing.Size(102, 19);
            this.chk6.StyleController = this.layoutControl2;
            this.chk6.TabIndex = 9;
            // 
            // chk5
            // 
            this.chk5.Location = new System.Drawing.Point(12, 12);
            this.chk5.Name = "chk5";
            this.chk5.Properties.Caption = "图例整体";
            this.chk5.Size = new System.Drawing.Size(110, 19);
            this.chk5.StyleController = this.layoutControl2;
            this.chk5.TabIndex = 8;
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(300, 35);
            this.txt1.Name = "txt1";
            this.txt1.Properties.Mask.EditMask = "[1-9]\\d{0,2}";
            this.txt1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txt1.Size = new System.Drawing.Size(166, 20);
            this.txt1.StyleController = this.layoutControl2;
            this.txt1.TabIndex = 7;
            // 
            // ts1
            // 
            this.ts1.Location = new System.Drawing.Point(63, 35);
            this.ts1.Name = "ts1";
            this.ts1.Properties.OffText = "水平布局";
            this.ts1.Properties.OnText = "垂直布局";
            this.ts1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ts1.Size = new System.Drawing.Size(165, 25);
            this.ts1.StyleController = this.layoutControl2;
            this.ts1.TabIndex = 6;
            this.ts1.Visible = false;
            // 
            // cbx3
            // 
            this.cbx3.Location = new System.Drawing.Point(300, 59);
            this.cbx3.Name = "cbx3";
            this.cbx3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx3.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbx3_Properties_CustomItemDisplayText);
            this.cbx3.Size = new System.Drawing.Size(166, 20);
            this.cbx3.StyleController = this.layoutControl2;
            this.cbx3.TabIndex = 5;
            this.cbx3.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbx3_CustomDisplayText);
            // 
            // cbx2
            // 
            this.cbx2.Location = new System.Drawing.Point(63, 64);
            this.cbx2.Name = "cbx2";
            this.cbx2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx2.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbx2_Properties_CustomItemDisplayText);
            this.cbx2.Size = new System.Drawing.Size(165, 20);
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
            this.layoutControlGroup3.Size = new System.Drawing.Size(478, 124);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutItem12
            // 
            this.layoutItem12.Control = this.ts1;
            this.layoutItem12.Location = new System.Drawing.Point(0, 23);
            this.layoutItem12.Name = "layoutItem12";
            this.layoutItem12.Size = new System.Drawing.Size(220, 29);
            this.layoutItem12.Text = "布局方式";
            this.layoutItem12.TextSize = new System.Drawing.Size(48, 14);
            this.layoutItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItem13
            // 
            this.layoutItem13.Control = this.txt1;
            this.layoutItem13.Location = new System.Drawing.Point(237, 23);
            this.layoutItem13.Name = "layoutItem13";
            this.layoutItem13.Size = new System.Drawing.Size(221, 24);
            this.layoutItem13.Text = "行/列数";
            this.layoutItem13.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutItem10
            // 
            this.layoutItem10.Control = this.cbx2;
            this.layoutItem10.Location = new System.Drawing.Point(0, 52);
            this.layoutItem10.Name = "layoutItem10";
            this.layoutItem10.Size = new System.Drawing.Size(220, 24);
            this.layoutItem10.Text = "水平位置";
            this.layoutItem10.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutItem11
            // 
            this.layoutItem11.Control = this.cbx3;
            this.layoutItem11.Location = new System.Drawing.Point(237, 47);
            this.layoutItem11.Name = "layoutItem11";
            this.layoutItem11.Size = new System.Drawing.Size(221, 24);
            this.layoutItem11.Text = "垂直位置";
            this.layoutItem11.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutItem14
            // 
            this.layoutItem14.Control = this.chk5;
            this.layoutItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutItem14.Name = "layoutItem14";
            this.layoutItem14.Size = new System.Drawing.Size(114, 23);
            this.layoutItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem14.TextVisible = false;
            // 
            // layoutItem16
            // 
            this.layoutItem16.Control = this.chk7;
            this.layoutItem16.Location = new System.Drawing.Point(237, 0);
            this.layoutItem16.Name = "layoutItem16";
            this.layoutItem16.Size = new System.Drawing.Size(110, 23);
            this.layoutItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem16.TextVisible = false;
            // 
            // layoutItem17
            // 
            this.layoutItem17.Control = this.chk8;
            this.layoutItem17.Location = new System.Drawing.Point(347, 0);
            this.layoutItem17.Name = "layoutItem17";
            this.layoutItem17.Size = new System.Drawing.Size(111, 23);
            this.layoutItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem17.TextVisible = false;
            // 
            // layoutItem15
            // 
            this.layoutItem15.Control = this.chk6;
            this.layoutItem15.Location = new System.Drawing.Point(114, 0);
            this.layoutItem15.Name = "layoutItem15";
            this.layoutItem15.Size = new System.Drawing.Size(106, 23);
            this.layoutItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem15.TextVisible = false;
            // 
            // layoutItem18
            // 
            this.layoutItem18.Control = this.btnEdit2;
            this.layoutItem18.Location = new System.Drawing.Point(0, 76);
            this.layoutItem18.Name = "layoutItem18";
            this.layoutItem18.Size = new System.Drawing.Size(220, 28);
            this.layoutItem18.Text = "边框设置";
            this.layoutItem18.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutItem19
            // 
            this.layoutItem19.Control = this.colorEdit1;
            this.layoutItem19.Location = new System.Drawing.Point(237, 71);
            this.layoutItem19.Name = "layoutItem19";
            this.layoutItem19.Size = new System.Drawing.Size(221, 33);
            this.layoutItem19.Text = "填充色";
            this.layoutItem19.TextSize = new System.Drawing.Size(48, 14);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(220, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(17, 104);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // group1
            // 
            this.group1.Controls.Add(this.layoutControl1);
            this.group1.Location = new System.Drawing.Point(12, 12);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(482, 95);
            this.group1.TabIndex = 4;
            this.group1.Text = "标题";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.chk4);
            this.layoutControl1.Controls.Add(this.cbx1);
            this.layoutControl1.Controls.Add(this.btnEdit1);
            this.layoutControl1.Controls.Add(this.chk2);
            this.layoutControl1.Controls.Add(this.chk1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 21);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup2;
            this.layoutControl1.Size = new System.Drawing.Size(478, 72);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // chk4
            // 
            this.chk4.Location = new System.Drawing.Point(249, 12);
            this.chk4.Name = "chk4";
            this.chk4.Properties.Caption = "可否拖动";
            this.chk4.Size = new System.Drawing.Size(217, 19);
            this.chk4.StyleController = this.layoutControl1;
            this.chk4.TabIndex = 9;
            // 
            // cbx1
            // 
            this.cbx1.Location = new System.Drawing.Point(276, 35);
            this.cbx1.Name = "cbx1";
            this.cbx1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx1.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbx1_Properties_CustomItemDisplayText);
            this.cbx1.Size = new System.Drawing.Size(190, 20);
            this.cbx1.StyleController = this.layoutControl1;
            this.cbx1.TabIndex = 8;
            this.cbx1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbx1_CustomDisplayText);
            // 
            // btnEdit1
            // 
            this.btnEdit1.Location = new System.Drawing.Point(39, 35);
            this.btnEdit1.Name = "btnEdit1";
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            editorButtonImageOptions4.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions4.Image")));
            this.btnEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Font"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color")});
            this.btnEdit1.Size = new System.Drawing.Size(191, 22);
            this.btnEdit1.StyleController = this.layoutControl1;
            this.btnEdit1.TabIndex = 7;
            this.btnEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit2_ButtonClick);
            // 
            // chk2
            // 
            this.chk2.Location = new System.Drawing.Point(126, 12);
            this.chk2.Name = "chk2";
            this.chk2.Properties.Caption = "标题边框";
            this.chk2.Size = new System.Drawing.Size(104, 19);
            this.chk2.StyleController = this.layoutControl1;
            this.chk2.TabIndex = 5;
            this.chk2.Visible = false;
            // 
            // chk1
            // 
            this.chk1.Location = new System.Drawing.Point(12, 12);
            this.chk1.Name = "chk1";
            this.chk1.Properties.Caption = "标题";
            this.chk1.Size = new System.Drawing.Size(110, 19);
            this.chk1.StyleController = this.layoutControl1;
            this.chk1.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItem4,
            this.layoutItem5,
            this.layoutItem7,
            this.layoutItem8,
            this.layoutItem9,
            this.emptySpaceItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(478, 72);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutItem4
            // 
            this.layoutItem4.Control = this.chk1;
            this.layoutItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutItem4.Name = "layoutItem4";
            this.layoutItem4.Size = new System.Drawing.Size(114, 23);
            this.layoutItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem4.TextVisible = false;
            // 
            // layoutItem5
            // 
            this.layoutItem5.Control = this.chk2;
            this.layoutItem5.Location = new System.Drawing.Point(114, 0);
            this.layoutItem5.Name = "layoutItem5";
            this.layoutItem5.Size = new System.Drawing.Size(108, 23);
            this.layoutItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem5.TextVisible = false;
            this.layoutItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItem7
            // 
            this.layoutItem7.Control = this.btnEdit1;
            this.layoutItem7.Location = new System.Drawing.Point(0, 23);
            this.layoutItem7.Name = "layoutItem7";
            this.layoutItem7.Size = new System.Drawing.Size(222, 29);
            this.layoutItem7.Text = "标题";
            this.layoutItem7.TextSize = new System.Drawing.Size(24, 14);
            // 
            // layoutItem8
            // 
            this.layoutItem8.Control = this.cbx1;
            this.layoutItem8.Location = new System.Drawing.Point(237, 23);
            this.layoutItem8.Name = "layoutItem8";
            this.layoutItem8.Size = new System.Drawing.Size(221, 29);
            this.layoutItem8.Text = "位置";
            this.layoutItem8.TextSize = new System.Drawing.Size(24, 14);
            // 
            // layoutItem9
            // 
            this.layoutItem9.Control = this.chk4;
            this.layoutItem9.Location = new System.Drawing.Point(237, 0);
            this.layoutItem9.Name = "layoutItem9";
            this.layoutItem9.Size = new System.Drawing.Size(221, 23);
            this.layoutItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem9.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(222, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(15, 52);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItem1,
            this.layoutItem2,
            this.layoutItem3,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(506, 513);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutItem1
            // 
            this.layoutItem1.Control = this.group1;
            this.layoutItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutItem1.Name = "layoutItem1";
            this.layoutItem1.Size = new System.Drawing.Size(486, 99);
            this.layoutItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem1.TextVisible = false;
            // 
            // layoutItem2
            // 
            this.layoutItem2.Control = this.group2;
            this.layoutItem2.Location = new System.Drawing.Point(0, 99);
            this.layoutItem2.Name = "layoutItem2";
            this.layoutItem2.Size = new System.Drawing.Size(486, 151);
            this.layoutItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem2.TextVisible = false;
            // 
            // layoutItem3
            // 
            this.layoutItem3.Control = this.group3;
            this.layoutItem3.Location = new System.Drawing.Point(0, 250);
            this.layoutItem3.Name = "layoutItem3";
            this.layoutItem3.Size = new System.Drawing.Size(486, 146);
            this.layoutItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 396);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(486, 97);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // txtTopPadding
            // 
            this.txtTopPadding.EditValue = "";
            this.txtTopPadding.Location = new System.Drawing.Point(183, 35);
            this.txtTopPadding.Name = "txtTopPadding";
            this.txtTopPadding.Properties.Mask.EditMask = "[0-9]*";
            this.txtTopPadding.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTopPadding.Size = new System.Drawing.Size(160, 20);
            this.txtTopPadding.StyleController = this.layoutControl3;
            this.txtTopPadding.TabIndex = 8;
            // 
            // txtBottomPadding
            // 
            this.txtBottomPadding.Location = new System.Drawing.Point(183, 83);
            this.txtBottomPadding.Name = "txtBottomPadding";
            this.txtBottomPadding.Properties.Mask.EditMask = "[0-9]*";
            this.txtBottomPadding.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBottomPadding.Size = new System.Drawing.Size(160, 20);
            this.txtBottomPadding.StyleController = this.layoutControl3;
            this.txtBottomPadding.TabIndex = 7;
            // 
            // txtLeftPadding
            // 
            this.txtLeftPadding.Location = new System.Drawing.Point(51, 59);
            this.txtLeftPadding.Name = "txtLeftPadding";
            this.txtLeftPadding.Properties.Mask.EditMask = "[0-9]*";
            this.txtLeftPadding.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLeftPadding.Size = new System.Drawing.Size(131, 20);
            this.txtLeftPadding.StyleController = this.layoutControl3;
            this.txtLeftPadding.TabIndex = 5;
            // 
            // txtRightPadding
            // 
            this.txtRightPadding.Location = new System.Drawing.Point(329, 59);
            this.txtRightPadding.Name = "txtRightPadding";
            this.txtRightPadding.Properties.Mask.EditMask = "[0-9]*";
            this.txtRightPadding.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtRightPadding.Size = new System.Drawing.Size(137, 20);
            this.txtRightPadding.StyleController = this.layoutControl3;
            this.txtRightPadding.TabIndex = 6;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtLeftPadding;
            this.layoutControlItem2.CustomizationFormText = "左边距";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(174, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(174, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(174, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "左边距";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(36, 14);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtRightPadding;
            this.layoutControlItem3.CustomizationFormText = "右边距";
            this.layoutControlItem3.Location = new System.Drawing.Point(278, 47);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(180, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(180, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "右边距";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(36, 14);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(174, 47);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(104, 24);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txtTopPadding;
            this.layoutControlItem4.CustomizationFormText = "上边距";
            this.layoutControlItem4.Location = new System.Drawing.Point(132, 23);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "上边距";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(36, 14);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 23);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(132, 24);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtBottomPadding;
            this.layoutControlItem5.CustomizationFormText = "下边距";
            this.layoutControlItem5.Location = new System.Drawing.Point(132, 71);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(203, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(203, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(203, 28);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "下边距";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(36, 14);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(335, 23);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(123, 24);
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 71);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(132, 28);
            this.emptySpaceItem8.Text = "emptySpaceItem8";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(335, 71);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(123, 28);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ModSetStackBarOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Name = "ModSetStackBarOther";
            this.Size = new System.Drawing.Size(506, 513);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.group3)).EndInit();
            this.group3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chk10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.chk4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopPadding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBottomPadding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeftPadding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRightPadding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl group3;
        private DevExpress.XtraEditors.GroupControl group2;
        private DevExpress.XtraEditors.GroupControl group1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem3;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckEdit chk2;
        private DevExpress.XtraEditors.CheckEdit chk1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem5;
        private DevExpress.XtraEditors.ComboBoxEdit cbx1;
        private DevExpress.XtraEditors.ButtonEdit btnEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem8;
        private DevExpress.XtraEditors.CheckEdit chk4;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem9;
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
        private DevExpress.XtraEditors.CheckEdit chk9;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.FontDialog fontDialog;
        private DevExpress.XtraEditors.CheckEdit chk10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit txtLeftPadding;
        private DevExpress.XtraEditors.TextEdit txtRightPadding;
        private DevExpress.XtraEditors.TextEdit txtTopPadding;
        private DevExpress.XtraEditors.TextEdit txtBottomPadding;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
    }
}
