namespace TeldaRex.Mod.PropertyTabPage
{
    partial class ModSetBasOther
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModSetBasOther));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.group3 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.txtTopPadding = new DevExpress.XtraEditors.TextEdit();
            this.txtBottomPadding = new DevExpress.XtraEditors.TextEdit();
            this.txtRightPadding = new DevExpress.XtraEditors.TextEdit();
            this.txtLeftPadding = new DevExpress.XtraEditors.TextEdit();
            this.chk9 = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.group2 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.btnEditFont = new DevExpress.XtraEditors.ButtonEdit();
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
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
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
            this.cbxSymbol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group3)).BeginInit();
            this.group3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopPadding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBottomPadding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRightPadding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeftPadding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group2)).BeginInit();
            this.group2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditFont.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.cbxSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutMain
            // 
            this.layoutMain.Controls.Add(this.group3);
            this.layoutMain.Controls.Add(this.group2);
            this.layoutMain.Controls.Add(this.group1);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.Root = this.layoutControlGroup1;
            this.layoutMain.Size = new System.Drawing.Size(578, 660);
            this.layoutMain.TabIndex = 0;
            this.layoutMain.Text = "layoutControl1";
            // 
            // group3
            // 
            this.group3.Controls.Add(this.layoutControl3);
            this.group3.Location = new System.Drawing.Point(16, 403);
            this.group3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(546, 157);
            this.group3.TabIndex = 0;
            this.group3.Text = "其他";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.txtTopPadding);
            this.layoutControl3.Controls.Add(this.txtBottomPadding);
            this.layoutControl3.Controls.Add(this.txtRightPadding);
            this.layoutControl3.Controls.Add(this.txtLeftPadding);
            this.layoutControl3.Controls.Add(this.chk9);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 27);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup4;
            this.layoutControl3.Size = new System.Drawing.Size(542, 128);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // txtTopPadding
            // 
            this.txtTopPadding.EditValue = "";
            this.txtTopPadding.Location = new System.Drawing.Point(213, 44);
            this.txtTopPadding.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTopPadding.Name = "txtTopPadding";
            this.txtTopPadding.Properties.Mask.EditMask = "[0-9]*";
            this.txtTopPadding.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTopPadding.Size = new System.Drawing.Size(149, 24);
            this.txtTopPadding.StyleController = this.layoutControl3;
            this.txtTopPadding.TabIndex = 8;
            // 
            // txtBottomPadding
            // 
            this.txtBottomPadding.Location = new System.Drawing.Point(213, 92);
            this.txtBottomPadding.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBottomPadding.Name = "txtBottomPadding";
            this.txtBottomPadding.Properties.Mask.EditMask = "[0-9]*";
            this.txtBottomPadding.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBottomPadding.Size = new System.Drawing.Size(149, 24);
            this.txtBottomPadding.StyleController = this.layoutControl3;
            this.txtBottomPadding.TabIndex = 7;
            // 
            // txtRightPadding
            // 
            this.txtRightPadding.Location = new System.Drawing.Point(400, 68);
            this.txtRightPadding.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRightPadding.Name = "txtRightPadding";
            this.txtRightPadding.Properties.Mask.EditMask = "[0-9]*";
            this.txtRightPadding.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtRightPadding.Size = new System.Drawing.Size(126, 24);
            this.txtRightPadding.StyleController = this.layoutControl3;
            this.txtRightPadding.TabIndex = 6;
            // 
            // txtLeftPadding
            // 
            this.txtLeftPadding.Location = new System.Drawing.Point(64, 68);
            this.txtLeftPadding.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLeftPadding.Name = "txtLeftPadding";
            this.txtLeftPadding.Properties.Mask.EditMask = "[0-9]*";
            this.txtLeftPadding.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLeftPadding.Size = new System.Drawing.Size(120, 24);
            this.txtLeftPadding.StyleController = this.layoutControl3;
            this.txtLeftPadding.TabIndex = 5;
            // 
            // chk9
            // 
            this.chk9.Location = new System.Drawing.Point(16, 16);
            this.chk9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk9.Name = "chk9";
            this.chk9.Properties.Caption = "图版边框";
            this.chk9.Size = new System.Drawing.Size(510, 22);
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
            this.emptySpaceItem5,
            this.layoutControlItem4,
            this.emptySpaceItem6,
            this.layoutControlItem3,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.emptySpaceItem4});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(542, 128);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutItem20
            // 
            this.layoutItem20.Control = this.chk9;
            this.layoutItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutItem20.Name = "layoutItem20";
            this.layoutItem20.Size = new System.Drawing.Size(516, 28);
            this.layoutItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem20.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtLeftPadding;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(174, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(174, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(174, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "左边距";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(45, 18);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtRightPadding;
            this.layoutControlItem2.Location = new System.Drawing.Point(336, 52);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(180, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(180, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "右边距";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(45, 18);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(174, 52);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(162, 24);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txtTopPadding;
            this.layoutControlItem4.Location = new System.Drawing.Point(149, 28);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "上边距";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(45, 18);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 28);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(149, 24);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtBottomPadding;
            this.layoutControlItem3.Location = new System.Drawing.Point(149, 76);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(203, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(203, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(203, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "下边距";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(45, 18);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(352, 28);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(164, 24);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 76);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(149, 26);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(352, 76);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(164, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // group2
            // 
            this.group2.Controls.Add(this.layoutControl2);
            this.group2.Location = new System.Drawing.Point(16, 143);
            this.group2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(546, 254);
            this.group2.TabIndex = 5;
            this.group2.Text = "图例";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.cbxSymbol);
            this.layoutControl2.Controls.Add(this.btnEditFont);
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
            this.layoutControl2.Location = new System.Drawing.Point(2, 27);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup3;
            this.layoutControl2.Size = new System.Drawing.Size(542, 225);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // btnEditFont
            // 
            this.btnEditFont.Location = new System.Drawing.Point(79, 139);
            this.btnEditFont.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEditFont.Name = "btnEditFont";
            editorButtonImageOptions5.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions5.Image")));
            this.btnEditFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Font")});
            this.btnEditFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEditFont.Size = new System.Drawing.Size(179, 24);
            this.btnEditFont.StyleController = this.layoutControl2;
            this.btnEditFont.TabIndex = 14;
            this.btnEditFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit2_ButtonClick);
            // 
            // colorEdit1
            // 
            this.colorEdit1.EditValue = System.Drawing.Color.Empty;
            this.colorEdit1.Location = new System.Drawing.Point(346, 104);
            this.colorEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.colorEdit1.Name = "colorEdit1";
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.colorEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1)});
            this.colorEdit1.Size = new System.Drawing.Size(180, 24);
            this.colorEdit1.StyleController = this.layoutControl2;
            this.colorEdit1.TabIndex = 13;
            this.colorEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit2_ButtonClick);
            // 
            // btnEdit2
            // 
            this.btnEdit2.Location = new System.Drawing.Point(79, 109);
            this.btnEdit2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEdit2.Name = "btnEdit2";
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.btnEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color")});
            this.btnEdit2.Properties.Mask.EditMask = "[1-9]";
            this.btnEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnEdit2.Size = new System.Drawing.Size(179, 24);
            this.btnEdit2.StyleController = this.layoutControl2;
            this.btnEdit2.TabIndex = 12;
            this.btnEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit2_ButtonClick);
            // 
            // chk8
            // 
            this.chk8.Location = new System.Drawing.Point(407, 16);
            this.chk8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk8.Name = "chk8";
            this.chk8.Properties.Caption = "边框";
            this.chk8.Size = new System.Drawing.Size(119, 22);
            this.chk8.StyleController = this.layoutControl2;
            this.chk8.TabIndex = 11;
            // 
            // chk7
            // 
            this.chk7.Location = new System.Drawing.Point(283, 16);
            this.chk7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk7.Name = "chk7";
            this.chk7.Properties.Caption = "名称";
            this.chk7.Size = new System.Drawing.Size(118, 22);
            this.chk7.StyleController = this.layoutControl2;
            this.chk7.TabIndex = 10;
            // 
            // chk6
            // 
            this.chk6.Location = new System.Drawing.Point(145, 16);
            this.chk6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk6.Name = "chk6";
            this.chk6.Properties.Caption = "符号";
            this.chk6.Size = new System.Drawing.Size(113, 22);
            this.chk6.StyleController = this.layoutControl2;
            this.chk6.TabIndex = 9;
            // 
            // chk5
            // 
            this.chk5.Location = new System.Drawing.Point(16, 16);
            this.chk5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk5.Name = "chk5";
            this.chk5.Properties.Caption = "图例整体";
            this.chk5.Size = new System.Drawing.Size(123, 22);
            this.chk5.StyleController = this.layoutControl2;
            this.chk5.TabIndex = 8;
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(346, 44);
            this.txt1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt1.Name = "txt1";
            this.txt1.Properties.Mask.EditMask = "[1-9]\\d{0,2}";
            this.txt1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txt1.Size = new System.Drawing.Size(180, 24);
            this.txt1.StyleController = this.layoutControl2;
            this.txt1.TabIndex = 7;
            // 
            // ts1
            // 
            this.ts1.Location = new System.Drawing.Point(79, 44);
            this.ts1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ts1.Name = "ts1";
            this.ts1.Properties.OffText = "水平布局";
            this.ts1.Properties.OnText = "垂直布局";
            this.ts1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ts1.Size = new System.Drawing.Size(179, 29);
            this.ts1.StyleController = this.layoutControl2;
            this.ts1.TabIndex = 6;
            this.ts1.Visible = false;
            // 
            // cbx3
            // 
            this.cbx3.Location = new System.Drawing.Point(346, 74);
            this.cbx3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbx3.Name = "cbx3";
            this.cbx3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx3.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbx3_Properties_CustomItemDisplayText);
            this.cbx3.Size = new System.Drawing.Size(180, 24);
            this.cbx3.StyleController = this.layoutControl2;
            this.cbx3.TabIndex = 5;
            this.cbx3.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbx3_CustomDisplayText);
            // 
            // cbx2
            // 
            this.cbx2.Location = new System.Drawing.Point(79, 79);
            this.cbx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbx2.Name = "cbx2";
            this.cbx2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx2.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbx2_Properties_CustomItemDisplayText);
            this.cbx2.Size = new System.Drawing.Size(179, 24);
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
            this.emptySpaceItem2,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(542, 225);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutItem12
            // 
            this.layoutItem12.Control = this.ts1;
            this.layoutItem12.Location = new System.Drawing.Point(0, 28);
            this.layoutItem12.Name = "layoutItem12";
            this.layoutItem12.Size = new System.Drawing.Size(248, 35);
            this.layoutItem12.Text = "布局方式";
            this.layoutItem12.TextSize = new System.Drawing.Size(60, 18);
            this.layoutItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItem13
            // 
            this.layoutItem13.Control = this.txt1;
            this.layoutItem13.Location = new System.Drawing.Point(267, 28);
            this.layoutItem13.Name = "layoutItem13";
            this.layoutItem13.Size = new System.Drawing.Size(249, 30);
            this.layoutItem13.Text = "行/列数";
            this.layoutItem13.TextSize = new System.Drawing.Size(60, 18);
            // 
            // layoutItem10
            // 
            this.layoutItem10.Control = this.cbx2;
            this.layoutItem10.Location = new System.Drawing.Point(0, 63);
            this.layoutItem10.Name = "layoutItem10";
            this.layoutItem10.Size = new System.Drawing.Size(248, 30);
            this.layoutItem10.Text = "水平位置";
            this.layoutItem10.TextSize = new System.Drawing.Size(60, 18);
            // 
            // layoutItem11
            // 
            this.layoutItem11.Control = this.cbx3;
            this.layoutItem11.Location = new System.Drawing.Point(267, 58);
            this.layoutItem11.Name = "layoutItem11";
            this.layoutItem11.Size = new System.Drawing.Size(249, 30);
            this.layoutItem11.Text = "垂直位置";
            this.layoutItem11.TextSize = new System.Drawing.Size(60, 18);
            // 
            // layoutItem14
            // 
            this.layoutItem14.Control = this.chk5;
            this.layoutItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutItem14.Name = "layoutItem14";
            this.layoutItem14.Size = new System.Drawing.Size(129, 28);
            this.layoutItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem14.TextVisible = false;
            // 
            // layoutItem16
            // 
            this.layoutItem16.Control = this.chk7;
            this.layoutItem16.Location = new System.Drawing.Point(267, 0);
            this.layoutItem16.Name = "layoutItem16";
            this.layoutItem16.Size = new System.Drawing.Size(124, 28);
            this.layoutItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem16.TextVisible = false;
            // 
            // layoutItem17
            // 
            this.layoutItem17.Control = this.chk8;
            this.layoutItem17.Location = new System.Drawing.Point(391, 0);
            this.layoutItem17.Name = "layoutItem17";
            this.layoutItem17.Size = new System.Drawing.Size(125, 28);
            this.layoutItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem17.TextVisible = false;
            // 
            // layoutItem15
            // 
            this.layoutItem15.Control = this.chk6;
            this.layoutItem15.Location = new System.Drawing.Point(129, 0);
            this.layoutItem15.Name = "layoutItem15";
            this.layoutItem15.Size = new System.Drawing.Size(119, 28);
            this.layoutItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem15.TextVisible = false;
            // 
            // layoutItem18
            // 
            this.layoutItem18.Control = this.btnEdit2;
            this.layoutItem18.Location = new System.Drawing.Point(0, 93);
            this.layoutItem18.Name = "layoutItem18";
            this.layoutItem18.Size = new System.Drawing.Size(248, 30);
            this.layoutItem18.Text = "边框设置";
            this.layoutItem18.TextSize = new System.Drawing.Size(60, 18);
            // 
            // layoutItem19
            // 
            this.layoutItem19.Control = this.colorEdit1;
            this.layoutItem19.Location = new System.Drawing.Point(267, 88);
            this.layoutItem19.Name = "layoutItem19";
            this.layoutItem19.Size = new System.Drawing.Size(249, 111);
            this.layoutItem19.Text = "填充色";
            this.layoutItem19.TextSize = new System.Drawing.Size(60, 18);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(248, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(19, 199);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnEditFont;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(248, 30);
            this.layoutControlItem5.Text = "图例字体";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(60, 18);
            // 
            // group1
            // 
            this.group1.Controls.Add(this.layoutControl1);
            this.group1.Location = new System.Drawing.Point(16, 16);
            this.group1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(546, 121);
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
            this.layoutControl1.Location = new System.Drawing.Point(2, 27);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup2;
            this.layoutControl1.Size = new System.Drawing.Size(542, 92);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // chk4
            // 
            this.chk4.Location = new System.Drawing.Point(283, 16);
            this.chk4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk4.Name = "chk4";
            this.chk4.Properties.Caption = "可否拖动";
            this.chk4.Size = new System.Drawing.Size(243, 22);
            this.chk4.StyleController = this.layoutControl1;
            this.chk4.TabIndex = 9;
            // 
            // cbx1
            // 
            this.cbx1.Location = new System.Drawing.Point(316, 44);
            this.cbx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbx1.Name = "cbx1";
            this.cbx1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx1.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbx1_Properties_CustomItemDisplayText);
            this.cbx1.Size = new System.Drawing.Size(210, 24);
            this.cbx1.StyleController = this.layoutControl1;
            this.cbx1.TabIndex = 8;
            this.cbx1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbx1_CustomDisplayText);
            // 
            // btnEdit1
            // 
            this.btnEdit1.Location = new System.Drawing.Point(49, 44);
            this.btnEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEdit1.Name = "btnEdit1";
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            this.btnEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Font"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color")});
            this.btnEdit1.Size = new System.Drawing.Size(211, 24);
            this.btnEdit1.StyleController = this.layoutControl1;
            this.btnEdit1.TabIndex = 7;
            this.btnEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit2_ButtonClick);
            // 
            // chk2
            // 
            this.chk2.Location = new System.Drawing.Point(144, 16);
            this.chk2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk2.Name = "chk2";
            this.chk2.Properties.Caption = "标题边框";
            this.chk2.Size = new System.Drawing.Size(116, 22);
            this.chk2.StyleController = this.layoutControl1;
            this.chk2.TabIndex = 5;
            this.chk2.Visible = false;
            // 
            // chk1
            // 
            this.chk1.Location = new System.Drawing.Point(16, 16);
            this.chk1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk1.Name = "chk1";
            this.chk1.Properties.Caption = "标题";
            this.chk1.Size = new System.Drawing.Size(122, 22);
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
            this.layoutControlGroup2.Size = new System.Drawing.Size(542, 92);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutItem4
            // 
            this.layoutItem4.Control = this.chk1;
            this.layoutItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutItem4.Name = "layoutItem4";
            this.layoutItem4.Size = new System.Drawing.Size(128, 28);
            this.layoutItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem4.TextVisible = false;
            // 
            // layoutItem5
            // 
            this.layoutItem5.Control = this.chk2;
            this.layoutItem5.Location = new System.Drawing.Point(128, 0);
            this.layoutItem5.Name = "layoutItem5";
            this.layoutItem5.Size = new System.Drawing.Size(122, 28);
            this.layoutItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem5.TextVisible = false;
            this.layoutItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItem7
            // 
            this.layoutItem7.Control = this.btnEdit1;
            this.layoutItem7.Location = new System.Drawing.Point(0, 28);
            this.layoutItem7.Name = "layoutItem7";
            this.layoutItem7.Size = new System.Drawing.Size(250, 38);
            this.layoutItem7.Text = "标题";
            this.layoutItem7.TextSize = new System.Drawing.Size(30, 18);
            // 
            // layoutItem8
            // 
            this.layoutItem8.Control = this.cbx1;
            this.layoutItem8.Location = new System.Drawing.Point(267, 28);
            this.layoutItem8.Name = "layoutItem8";
            this.layoutItem8.Size = new System.Drawing.Size(249, 38);
            this.layoutItem8.Text = "位置";
            this.layoutItem8.TextSize = new System.Drawing.Size(30, 18);
            // 
            // layoutItem9
            // 
            this.layoutItem9.Control = this.chk4;
            this.layoutItem9.Location = new System.Drawing.Point(267, 0);
            this.layoutItem9.Name = "layoutItem9";
            this.layoutItem9.Size = new System.Drawing.Size(249, 28);
            this.layoutItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem9.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(250, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(17, 66);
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
            this.layoutControlGroup1.Size = new System.Drawing.Size(578, 660);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutItem1
            // 
            this.layoutItem1.Control = this.group1;
            this.layoutItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutItem1.Name = "layoutItem1";
            this.layoutItem1.Size = new System.Drawing.Size(552, 127);
            this.layoutItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem1.TextVisible = false;
            // 
            // layoutItem2
            // 
            this.layoutItem2.Control = this.group2;
            this.layoutItem2.Location = new System.Drawing.Point(0, 127);
            this.layoutItem2.Name = "layoutItem2";
            this.layoutItem2.Size = new System.Drawing.Size(552, 260);
            this.layoutItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem2.TextVisible = false;
            // 
            // layoutItem3
            // 
            this.layoutItem3.Control = this.group3;
            this.layoutItem3.Location = new System.Drawing.Point(0, 387);
            this.layoutItem3.Name = "layoutItem3";
            this.layoutItem3.Size = new System.Drawing.Size(552, 163);
            this.layoutItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 550);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(552, 84);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cbxSymbol
            // 
            this.cbxSymbol.Location = new System.Drawing.Point(79, 169);
            this.cbxSymbol.Name = "cbxSymbol";
            this.cbxSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSymbol.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "20"});
            this.cbxSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxSymbol.Size = new System.Drawing.Size(179, 24);
            this.cbxSymbol.StyleController = this.layoutControl2;
            this.cbxSymbol.TabIndex = 15;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cbxSymbol;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 153);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(248, 46);
            this.layoutControlItem6.Text = "符号大小";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(60, 18);
            // 
            // ModSetBasOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ModSetBasOther";
            this.Size = new System.Drawing.Size(578, 660);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.group3)).EndInit();
            this.group3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTopPadding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBottomPadding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRightPadding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeftPadding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group2)).EndInit();
            this.group2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnEditFont.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.cbxSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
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
        private DevExpress.XtraEditors.TextEdit txtTopPadding;
        private DevExpress.XtraEditors.TextEdit txtBottomPadding;
        private DevExpress.XtraEditors.TextEdit txtRightPadding;
        private DevExpress.XtraEditors.TextEdit txtLeftPadding;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.ButtonEdit btnEditFont;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.ComboBoxEdit cbxSymbol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
