namespace TeldaRex.Mod.PropertyTabPage {
    partial class ModSetBasAxsTxt {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModSetBasAxsTxt));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            panel7 = new DevExpress.XtraEditors.GroupControl();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            btnEdit31 = new DevExpress.XtraEditors.ButtonEdit();
            btnEdit32 = new DevExpress.XtraEditors.ButtonEdit();
            txtAxisTitle = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            panel9 = new DevExpress.XtraEditors.GroupControl();
            layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            pb42 = new DevExpress.XtraEditors.ColorEdit();
            cmb41 = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            panel5 = new DevExpress.XtraEditors.GroupControl();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            btnEdit21 = new DevExpress.XtraEditors.ButtonEdit();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            panel2 = new DevExpress.XtraEditors.GroupControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            ckb12 = new DevExpress.XtraEditors.CheckEdit();
            ckb13 = new DevExpress.XtraEditors.CheckEdit();
            ckb14 = new DevExpress.XtraEditors.CheckEdit();
            ckb15 = new DevExpress.XtraEditors.CheckEdit();
            ckb11 = new DevExpress.XtraEditors.CheckEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            fontDialog = new System.Windows.Forms.FontDialog();
            colorDialog = new System.Windows.Forms.ColorDialog();
            layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            group5 = new DevExpress.XtraEditors.GroupControl();
            layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            clrAxis = new DevExpress.XtraEditors.ColorEdit();
            cbxAxis = new DevExpress.XtraEditors.ComboBoxEdit();
            cbxTickWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            cbxMinjorTickWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            clrTick = new DevExpress.XtraEditors.ColorPickEdit();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)panel7).BeginInit();
            panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnEdit31.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnEdit32.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAxisTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panel9).BeginInit();
            panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl4).BeginInit();
            layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pb42.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmb41.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panel5).BeginInit();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnEdit21.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panel2).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ckb12.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckb13.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckb14.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckb15.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckb11.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl5).BeginInit();
            layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)group5).BeginInit();
            group5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl6).BeginInit();
            layoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)clrAxis.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbxAxis.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbxTickWidth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbxMinjorTickWidth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)clrTick.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            SuspendLayout();
            // 
            // panel7
            // 
            panel7.Controls.Add(layoutControl3);
            panel7.Location = new System.Drawing.Point(12, 157);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(426, 72);
            panel7.TabIndex = 54;
            panel7.Text = "坐标轴标题";
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(btnEdit31);
            layoutControl3.Controls.Add(btnEdit32);
            layoutControl3.Controls.Add(txtAxisTitle);
            layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl3.Location = new System.Drawing.Point(2, 21);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.Root = layoutControlGroup3;
            layoutControl3.Size = new System.Drawing.Size(422, 49);
            layoutControl3.TabIndex = 0;
            layoutControl3.Text = "layoutControl3";
            // 
            // btnEdit31
            // 
            btnEdit31.Location = new System.Drawing.Point(51, 12);
            btnEdit31.Name = "btnEdit31";
            btnEdit31.Properties.Appearance.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnEdit31.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions7.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions7.Image");
            editorButtonImageOptions8.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions8.Image");
            btnEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Font"), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color") });
            btnEdit31.Size = new System.Drawing.Size(91, 22);
            btnEdit31.StyleController = layoutControl3;
            btnEdit31.TabIndex = 31;
            btnEdit31.ButtonClick += Font_ButtonClick;
            // 
            // btnEdit32
            // 
            btnEdit32.Location = new System.Drawing.Point(185, 12);
            btnEdit32.Name = "btnEdit32";
            btnEdit32.Properties.Appearance.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnEdit32.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions1.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions1.Image");
            editorButtonImageOptions2.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions2.Image");
            btnEdit32.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Font"), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color") });
            btnEdit32.Size = new System.Drawing.Size(91, 22);
            btnEdit32.StyleController = layoutControl3;
            btnEdit32.TabIndex = 33;
            btnEdit32.ButtonClick += Font_ButtonClick;
            // 
            // txtAxisTitle
            // 
            txtAxisTitle.Location = new System.Drawing.Point(319, 12);
            txtAxisTitle.Name = "txtAxisTitle";
            txtAxisTitle.Properties.Mask.EditMask = "[0-9]*";
            txtAxisTitle.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtAxisTitle.Size = new System.Drawing.Size(91, 20);
            txtAxisTitle.StyleController = layoutControl3;
            txtAxisTitle.TabIndex = 6;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem7, layoutControlItem8, layoutControlItem21 });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup3.Name = "Root";
            layoutControlGroup3.Size = new System.Drawing.Size(422, 49);
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = btnEdit31;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(134, 29);
            layoutControlItem7.Text = "标题";
            layoutControlItem7.TextSize = new System.Drawing.Size(36, 14);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = btnEdit32;
            layoutControlItem8.Location = new System.Drawing.Point(134, 0);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(134, 29);
            layoutControlItem8.Text = "单位";
            layoutControlItem8.TextSize = new System.Drawing.Size(36, 14);
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = txtAxisTitle;
            layoutControlItem21.CustomizationFormText = "轴边距";
            layoutControlItem21.Location = new System.Drawing.Point(268, 0);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(134, 29);
            layoutControlItem21.Text = "轴边距";
            layoutControlItem21.TextSize = new System.Drawing.Size(36, 14);
            // 
            // panel9
            // 
            panel9.Controls.Add(layoutControl4);
            panel9.Location = new System.Drawing.Point(12, 332);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(426, 70);
            panel9.TabIndex = 55;
            panel9.Text = "网格线";
            // 
            // layoutControl4
            // 
            layoutControl4.Controls.Add(pb42);
            layoutControl4.Controls.Add(cmb41);
            layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl4.Location = new System.Drawing.Point(2, 21);
            layoutControl4.Name = "layoutControl4";
            layoutControl4.Root = layoutControlGroup4;
            layoutControl4.Size = new System.Drawing.Size(422, 47);
            layoutControl4.TabIndex = 0;
            layoutControl4.Text = "layoutControl4";
            // 
            // pb42
            // 
            pb42.EditValue = System.Drawing.Color.Empty;
            pb42.Location = new System.Drawing.Point(242, 12);
            pb42.Name = "pb42";
            pb42.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            pb42.Size = new System.Drawing.Size(168, 20);
            pb42.StyleController = layoutControl4;
            pb42.TabIndex = 43;
            pb42.TabStop = false;
            // 
            // cmb41
            // 
            cmb41.Location = new System.Drawing.Point(39, 12);
            cmb41.Name = "cmb41";
            cmb41.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmb41.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            cmb41.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            cmb41.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmb41.Size = new System.Drawing.Size(154, 20);
            cmb41.StyleController = layoutControl4;
            cmb41.TabIndex = 41;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem9, layoutControlItem10, emptySpaceItem3 });
            layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup4.Name = "Root";
            layoutControlGroup4.Size = new System.Drawing.Size(422, 47);
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = cmb41;
            layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(185, 27);
            layoutControlItem9.Text = "线宽";
            layoutControlItem9.TextSize = new System.Drawing.Size(24, 14);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = pb42;
            layoutControlItem10.Location = new System.Drawing.Point(203, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(199, 27);
            layoutControlItem10.Text = "颜色";
            layoutControlItem10.TextSize = new System.Drawing.Size(24, 14);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(185, 0);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(18, 27);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // panel5
            // 
            panel5.Controls.Add(layoutControl2);
            panel5.Location = new System.Drawing.Point(12, 85);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(426, 68);
            panel5.TabIndex = 53;
            panel5.Text = "标签";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(btnEdit21);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(2, 21);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new System.Drawing.Size(422, 45);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // btnEdit21
            // 
            btnEdit21.EditValue = "标签1，2，3";
            btnEdit21.Location = new System.Drawing.Point(39, 12);
            btnEdit21.Name = "btnEdit21";
            btnEdit21.Properties.Appearance.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnEdit21.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions3.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions7.Image");
            editorButtonImageOptions4.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions8.Image");
            btnEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Font"), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color") });
            btnEdit21.Properties.ReadOnly = true;
            btnEdit21.Size = new System.Drawing.Size(158, 18);
            btnEdit21.StyleController = layoutControl2;
            btnEdit21.TabIndex = 31;
            btnEdit21.ButtonClick += Font_ButtonClick;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem6, emptySpaceItem1 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "Root";
            layoutControlGroup2.Size = new System.Drawing.Size(422, 45);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = btnEdit21;
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(189, 25);
            layoutControlItem6.Text = "标签";
            layoutControlItem6.TextSize = new System.Drawing.Size(24, 14);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(189, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(213, 25);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // panel2
            // 
            panel2.Controls.Add(layoutControl1);
            panel2.Location = new System.Drawing.Point(12, 12);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(426, 69);
            panel2.TabIndex = 51;
            panel2.Text = "是否显示";
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(ckb12);
            layoutControl1.Controls.Add(ckb13);
            layoutControl1.Controls.Add(ckb14);
            layoutControl1.Controls.Add(ckb15);
            layoutControl1.Controls.Add(ckb11);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(2, 21);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(422, 46);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // ckb12
            // 
            ckb12.Location = new System.Drawing.Point(102, 12);
            ckb12.Name = "ckb12";
            ckb12.Properties.Appearance.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            ckb12.Properties.Appearance.Options.UseFont = true;
            ckb12.Properties.Caption = "单位";
            ckb12.Size = new System.Drawing.Size(74, 19);
            ckb12.StyleController = layoutControl1;
            ckb12.TabIndex = 12;
            // 
            // ckb13
            // 
            ckb13.Location = new System.Drawing.Point(180, 12);
            ckb13.Name = "ckb13";
            ckb13.Properties.Appearance.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            ckb13.Properties.Appearance.Options.UseFont = true;
            ckb13.Properties.Caption = "刻度线";
            ckb13.Size = new System.Drawing.Size(73, 19);
            ckb13.StyleController = layoutControl1;
            ckb13.TabIndex = 13;
            // 
            // ckb14
            // 
            ckb14.Location = new System.Drawing.Point(257, 12);
            ckb14.Name = "ckb14";
            ckb14.Properties.Appearance.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            ckb14.Properties.Appearance.Options.UseFont = true;
            ckb14.Properties.Caption = "标签";
            ckb14.Size = new System.Drawing.Size(74, 19);
            ckb14.StyleController = layoutControl1;
            ckb14.TabIndex = 14;
            // 
            // ckb15
            // 
            ckb15.Location = new System.Drawing.Point(335, 12);
            ckb15.Name = "ckb15";
            ckb15.Properties.Appearance.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            ckb15.Properties.Appearance.Options.UseFont = true;
            ckb15.Properties.Caption = "网格线";
            ckb15.Size = new System.Drawing.Size(75, 19);
            ckb15.StyleController = layoutControl1;
            ckb15.TabIndex = 15;
            // 
            // ckb11
            // 
            ckb11.Location = new System.Drawing.Point(12, 12);
            ckb11.Name = "ckb11";
            ckb11.Properties.Appearance.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            ckb11.Properties.Appearance.Options.UseFont = true;
            ckb11.Properties.Caption = "坐标轴标题";
            ckb11.Size = new System.Drawing.Size(86, 19);
            ckb11.StyleController = layoutControl1;
            ckb11.TabIndex = 11;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(422, 46);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = ckb11;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(90, 26);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = ckb12;
            layoutControlItem2.Location = new System.Drawing.Point(90, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(78, 26);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = ckb13;
            layoutControlItem3.Location = new System.Drawing.Point(168, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(77, 26);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = ckb14;
            layoutControlItem4.Location = new System.Drawing.Point(245, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(78, 26);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = ckb15;
            layoutControlItem5.Location = new System.Drawing.Point(323, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(79, 26);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControl5
            // 
            layoutControl5.Controls.Add(group5);
            layoutControl5.Controls.Add(panel9);
            layoutControl5.Controls.Add(panel7);
            layoutControl5.Controls.Add(panel5);
            layoutControl5.Controls.Add(panel2);
            layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl5.Location = new System.Drawing.Point(0, 0);
            layoutControl5.Name = "layoutControl5";
            layoutControl5.Root = layoutControlGroup5;
            layoutControl5.Size = new System.Drawing.Size(450, 414);
            layoutControl5.TabIndex = 56;
            layoutControl5.Text = "layoutControl5";
            // 
            // group5
            // 
            group5.Controls.Add(layoutControl6);
            group5.Location = new System.Drawing.Point(12, 233);
            group5.Name = "group5";
            group5.Size = new System.Drawing.Size(426, 95);
            group5.TabIndex = 57;
            group5.Text = "坐标轴";
            // 
            // layoutControl6
            // 
            layoutControl6.Controls.Add(clrAxis);
            layoutControl6.Controls.Add(cbxAxis);
            layoutControl6.Controls.Add(cbxTickWidth);
            layoutControl6.Controls.Add(cbxMinjorTickWidth);
            layoutControl6.Controls.Add(clrTick);
            layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl6.Location = new System.Drawing.Point(2, 21);
            layoutControl6.Name = "layoutControl6";
            layoutControl6.Root = layoutControlGroup6;
            layoutControl6.Size = new System.Drawing.Size(422, 72);
            layoutControl6.TabIndex = 0;
            layoutControl6.Text = "layoutControl4";
            // 
            // clrAxis
            // 
            clrAxis.EditValue = System.Drawing.Color.Empty;
            clrAxis.Location = new System.Drawing.Point(251, 12);
            clrAxis.Name = "clrAxis";
            clrAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            clrAxis.Size = new System.Drawing.Size(159, 20);
            clrAxis.StyleController = layoutControl6;
            clrAxis.TabIndex = 6;
            // 
            // cbxAxis
            // 
            cbxAxis.Location = new System.Drawing.Point(41, 12);
            cbxAxis.Name = "cbxAxis";
            cbxAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbxAxis.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            cbxAxis.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            cbxAxis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbxAxis.Size = new System.Drawing.Size(167, 20);
            cbxAxis.StyleController = layoutControl6;
            cbxAxis.TabIndex = 4;
            // 
            // cbxTickWidth
            // 
            cbxTickWidth.EditValue = "1";
            cbxTickWidth.Location = new System.Drawing.Point(75, 36);
            cbxTickWidth.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            cbxTickWidth.Name = "cbxTickWidth";
            cbxTickWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbxTickWidth.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            cbxTickWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbxTickWidth.Size = new System.Drawing.Size(57, 20);
            cbxTickWidth.StyleController = layoutControl6;
            cbxTickWidth.TabIndex = 12;
            // 
            // cbxMinjorTickWidth
            // 
            cbxMinjorTickWidth.EditValue = "1";
            cbxMinjorTickWidth.Location = new System.Drawing.Point(199, 36);
            cbxMinjorTickWidth.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            cbxMinjorTickWidth.Name = "cbxMinjorTickWidth";
            cbxMinjorTickWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbxMinjorTickWidth.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            cbxMinjorTickWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbxMinjorTickWidth.Size = new System.Drawing.Size(72, 20);
            cbxMinjorTickWidth.StyleController = layoutControl6;
            cbxMinjorTickWidth.TabIndex = 13;
            // 
            // clrTick
            // 
            clrTick.EditValue = System.Drawing.Color.Empty;
            clrTick.Location = new System.Drawing.Point(338, 36);
            clrTick.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            clrTick.Name = "clrTick";
            clrTick.Properties.AutomaticColor = System.Drawing.Color.Black;
            clrTick.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            clrTick.Size = new System.Drawing.Size(72, 20);
            clrTick.StyleController = layoutControl6;
            clrTick.TabIndex = 14;
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup6.GroupBordersVisible = false;
            layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem15, layoutControlItem16, emptySpaceItem4, layoutControlItem18, layoutControlItem19, layoutControlItem20 });
            layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup6.Name = "Root";
            layoutControlGroup6.Size = new System.Drawing.Size(422, 72);
            layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = cbxAxis;
            layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            layoutControlItem15.Name = "layoutlItem28";
            layoutControlItem15.Size = new System.Drawing.Size(200, 24);
            layoutControlItem15.Text = "线宽";
            layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem15.TextSize = new System.Drawing.Size(24, 14);
            layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = clrAxis;
            layoutControlItem16.Location = new System.Drawing.Point(210, 0);
            layoutControlItem16.Name = "layoutlItem30";
            layoutControlItem16.Size = new System.Drawing.Size(192, 24);
            layoutControlItem16.Text = "颜色";
            layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem16.TextSize = new System.Drawing.Size(24, 14);
            layoutControlItem16.TextToControlDistance = 5;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(200, 0);
            emptySpaceItem4.Name = "emptySpaceItem1";
            emptySpaceItem4.Size = new System.Drawing.Size(10, 24);
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = cbxTickWidth;
            layoutControlItem18.CustomizationFormText = "主刻度宽度";
            layoutControlItem18.Location = new System.Drawing.Point(0, 24);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(124, 28);
            layoutControlItem18.Text = "主刻度宽度";
            layoutControlItem18.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = cbxMinjorTickWidth;
            layoutControlItem19.CustomizationFormText = "次刻度宽度";
            layoutControlItem19.Location = new System.Drawing.Point(124, 24);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(139, 28);
            layoutControlItem19.Text = "次刻度宽度";
            layoutControlItem19.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = clrTick;
            layoutControlItem20.CustomizationFormText = "刻度颜色";
            layoutControlItem20.Location = new System.Drawing.Point(263, 24);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(139, 28);
            layoutControlItem20.Text = "刻度颜色";
            layoutControlItem20.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup5.GroupBordersVisible = false;
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem11, layoutControlItem12, layoutControlItem13, layoutControlItem14, layoutControlItem17 });
            layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Size = new System.Drawing.Size(450, 414);
            layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = panel2;
            layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(430, 73);
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = panel5;
            layoutControlItem12.Location = new System.Drawing.Point(0, 73);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(430, 72);
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = panel7;
            layoutControlItem13.Location = new System.Drawing.Point(0, 145);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(430, 76);
            layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = panel9;
            layoutControlItem14.Location = new System.Drawing.Point(0, 320);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(430, 74);
            layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = group5;
            layoutControlItem17.Location = new System.Drawing.Point(0, 221);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(430, 99);
            layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem17.TextVisible = false;
            // 
            // ModSetBasAxsTxt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl5);
            Name = "ModSetBasAxsTxt";
            Size = new System.Drawing.Size(450, 414);
            ((System.ComponentModel.ISupportInitialize)panel7).EndInit();
            panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnEdit31.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnEdit32.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAxisTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
            ((System.ComponentModel.ISupportInitialize)panel9).EndInit();
            panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl4).EndInit();
            layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pb42.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmb41.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)panel5).EndInit();
            panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnEdit21.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panel2).EndInit();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ckb12.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckb13.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckb14.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckb15.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckb11.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl5).EndInit();
            layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)group5).EndInit();
            group5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl6).EndInit();
            layoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)clrAxis.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbxAxis.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbxTickWidth.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbxMinjorTickWidth.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)clrTick.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl panel7;
        private DevExpress.XtraEditors.GroupControl panel9;
        private DevExpress.XtraEditors.ComboBoxEdit cmb41;
        private DevExpress.XtraEditors.GroupControl panel5;
        private DevExpress.XtraEditors.GroupControl panel2;
        private DevExpress.XtraEditors.CheckEdit ckb11;
        private DevExpress.XtraEditors.CheckEdit ckb12;
        private DevExpress.XtraEditors.CheckEdit ckb13;
        private DevExpress.XtraEditors.CheckEdit ckb14;
        private DevExpress.XtraEditors.CheckEdit ckb15;
        private System.Windows.Forms.FontDialog fontDialog;
        private DevExpress.XtraEditors.ColorEdit pb42;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ButtonEdit btnEdit21;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ButtonEdit btnEdit31;
        private DevExpress.XtraEditors.ButtonEdit btnEdit32;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.ColorDialog colorDialog;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.GroupControl group5;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.ColorEdit clrAxis;
        private DevExpress.XtraEditors.ComboBoxEdit cbxAxis;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTickWidth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.ComboBoxEdit cbxMinjorTickWidth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.ColorPickEdit clrTick;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.TextEdit txtAxisTitle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
    }
}
