using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using System;
using System.Windows.Forms;

namespace TeldaRex.Mod.PropertyTabPage
{
    public partial class ModSetBasAxsNum
    {
        private bool m_isXAxis = true;
        private int m_axisIndex = -1;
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModSetBasAxsNum));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.groupSetMod = new DevExpress.XtraEditors.GroupControl();
            this.layoutCtrlSetMode = new DevExpress.XtraLayout.LayoutControl();
            this.txtAxisTemplateName = new DevExpress.XtraEditors.TextEdit();
            this.cbxSetMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.group5 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.clrAxis = new DevExpress.XtraEditors.ColorEdit();
            this.cbxAxis = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.group6 = new DevExpress.XtraEditors.GroupControl();
            this.layout5 = new DevExpress.XtraLayout.LayoutControl();
            this.clr1 = new DevExpress.XtraEditors.ColorEdit();
            this.cbx2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.group3 = new DevExpress.XtraEditors.GroupControl();
            this.layout3 = new DevExpress.XtraLayout.LayoutControl();
            this.clrTick = new DevExpress.XtraEditors.ColorPickEdit();
            this.cbxMinjorTickWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxTickWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.cbx1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txt3 = new DevExpress.XtraEditors.TextEdit();
            this.txt4 = new DevExpress.XtraEditors.TextEdit();
            this.txt5 = new DevExpress.XtraEditors.TextEdit();
            this.txt6 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.group2 = new DevExpress.XtraEditors.GroupControl();
            this.layout2 = new DevExpress.XtraLayout.LayoutControl();
            this.chk8 = new DevExpress.XtraEditors.CheckEdit();
            this.txt2 = new DevExpress.XtraEditors.TextEdit();
            this.txt1 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.group1 = new DevExpress.XtraEditors.GroupControl();
            this.layout1 = new DevExpress.XtraLayout.LayoutControl();
            this.chk7 = new DevExpress.XtraEditors.CheckEdit();
            this.chk6 = new DevExpress.XtraEditors.CheckEdit();
            this.chk5 = new DevExpress.XtraEditors.CheckEdit();
            this.chk4 = new DevExpress.XtraEditors.CheckEdit();
            this.chk3 = new DevExpress.XtraEditors.CheckEdit();
            this.chk2 = new DevExpress.XtraEditors.CheckEdit();
            this.chk1 = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.group4 = new DevExpress.XtraEditors.GroupControl();
            this.layout4 = new DevExpress.XtraLayout.LayoutControl();
            this.txtAxisTitle = new DevExpress.XtraEditors.TextEdit();
            this.btnEdit3 = new DevExpress.XtraEditors.ButtonEdit();
            this.btnEdit2 = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSetMod)).BeginInit();
            this.groupSetMod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlSetMode)).BeginInit();
            this.layoutCtrlSetMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAxisTemplateName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSetMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group5)).BeginInit();
            this.group5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group6)).BeginInit();
            this.group6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layout5)).BeginInit();
            this.layout5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clr1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group3)).BeginInit();
            this.group3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layout3)).BeginInit();
            this.layout3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrTick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMinjorTickWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTickWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group2)).BeginInit();
            this.group2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layout2)).BeginInit();
            this.layout2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group1)).BeginInit();
            this.group1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layout1)).BeginInit();
            this.layout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group4)).BeginInit();
            this.group4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layout4)).BeginInit();
            this.layout4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAxisTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutMain
            // 
            this.layoutMain.Controls.Add(this.groupSetMod);
            this.layoutMain.Controls.Add(this.group5);
            this.layoutMain.Controls.Add(this.group6);
            this.layoutMain.Controls.Add(this.group3);
            this.layoutMain.Controls.Add(this.group2);
            this.layoutMain.Controls.Add(this.group1);
            this.layoutMain.Controls.Add(this.group4);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(847, 251, 450, 400);
            this.layoutMain.Root = this.layoutControlGroupMain;
            this.layoutMain.Size = new System.Drawing.Size(608, 737);
            this.layoutMain.TabIndex = 0;
            this.layoutMain.Text = "layoutControl1";
            // 
            // groupSetMod
            // 
            this.groupSetMod.Controls.Add(this.layoutCtrlSetMode);
            this.groupSetMod.Location = new System.Drawing.Point(16, 16);
            this.groupSetMod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupSetMod.Name = "groupSetMod";
            this.groupSetMod.Size = new System.Drawing.Size(576, 87);
            this.groupSetMod.TabIndex = 1;
            this.groupSetMod.Text = "设置模式";
            // 
            // layoutCtrlSetMode
            // 
            this.layoutCtrlSetMode.Controls.Add(this.txtAxisTemplateName);
            this.layoutCtrlSetMode.Controls.Add(this.cbxSetMode);
            this.layoutCtrlSetMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutCtrlSetMode.Location = new System.Drawing.Point(2, 27);
            this.layoutCtrlSetMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutCtrlSetMode.Name = "layoutCtrlSetMode";
            this.layoutCtrlSetMode.Root = this.layoutControlGroup7;
            this.layoutCtrlSetMode.Size = new System.Drawing.Size(572, 58);
            this.layoutCtrlSetMode.TabIndex = 0;
            this.layoutCtrlSetMode.Text = "layoutControl2";
            // 
            // txtAxisTemplateName
            // 
            this.txtAxisTemplateName.Location = new System.Drawing.Point(331, 16);
            this.txtAxisTemplateName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAxisTemplateName.Name = "txtAxisTemplateName";
            this.txtAxisTemplateName.Size = new System.Drawing.Size(225, 24);
            this.txtAxisTemplateName.StyleController = this.layoutCtrlSetMode;
            this.txtAxisTemplateName.TabIndex = 5;
            // 
            // cbxSetMode
            // 
            this.cbxSetMode.Location = new System.Drawing.Point(49, 16);
            this.cbxSetMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbxSetMode.Name = "cbxSetMode";
            this.cbxSetMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSetMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxSetMode.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbxSetMode_Properties_CustomItemDisplayText);
            this.cbxSetMode.Size = new System.Drawing.Size(243, 24);
            this.cbxSetMode.StyleController = this.layoutCtrlSetMode;
            this.cbxSetMode.TabIndex = 4;
            this.cbxSetMode.SelectedIndexChanged += new System.EventHandler(this.cbxSetMode_SelectedIndexChanged);
            this.cbxSetMode.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbxSetMode_CustomDisplayText);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(572, 58);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.cbxSetMode;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(282, 32);
            this.layoutControlItem11.Text = "模式";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(30, 18);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.txtAxisTemplateName;
            this.layoutControlItem12.Location = new System.Drawing.Point(282, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(264, 32);
            this.layoutControlItem12.Text = "模板";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(30, 18);
            // 
            // group5
            // 
            this.group5.Controls.Add(this.layoutControl1);
            this.group5.Location = new System.Drawing.Point(16, 544);
            this.group5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.group5.Name = "group5";
            this.group5.Size = new System.Drawing.Size(576, 86);
            this.group5.TabIndex = 13;
            this.group5.Text = "坐标轴";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.clrAxis);
            this.layoutControl1.Controls.Add(this.cbxAxis);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 27);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup6;
            this.layoutControl1.Size = new System.Drawing.Size(572, 57);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl4";
            // 
            // clrAxis
            // 
            this.clrAxis.EditValue = System.Drawing.Color.Empty;
            this.clrAxis.Location = new System.Drawing.Point(345, 16);
            this.clrAxis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clrAxis.Name = "clrAxis";
            this.clrAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrAxis.Size = new System.Drawing.Size(211, 24);
            this.clrAxis.StyleController = this.layoutControl1;
            this.clrAxis.TabIndex = 6;
            // 
            // cbxAxis
            // 
            this.cbxAxis.Location = new System.Drawing.Point(49, 16);
            this.cbxAxis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbxAxis.Name = "cbxAxis";
            this.cbxAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxAxis.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cbxAxis.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbxAxis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxAxis.Size = new System.Drawing.Size(201, 24);
            this.cbxAxis.StyleController = this.layoutControl1;
            this.cbxAxis.TabIndex = 4;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem3});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup5";
            this.layoutControlGroup6.Size = new System.Drawing.Size(572, 57);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cbxAxis;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutlItem28";
            this.layoutControlItem4.Size = new System.Drawing.Size(240, 31);
            this.layoutControlItem4.Text = "线宽";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(30, 18);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.clrAxis;
            this.layoutControlItem5.Location = new System.Drawing.Point(296, 0);
            this.layoutControlItem5.Name = "layoutlItem30";
            this.layoutControlItem5.Size = new System.Drawing.Size(250, 31);
            this.layoutControlItem5.Text = "颜色";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(30, 18);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(240, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem1";
            this.emptySpaceItem3.Size = new System.Drawing.Size(56, 31);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // group6
            // 
            this.group6.Controls.Add(this.layout5);
            this.group6.Location = new System.Drawing.Point(16, 636);
            this.group6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.group6.Name = "group6";
            this.group6.Size = new System.Drawing.Size(576, 85);
            this.group6.TabIndex = 0;
            this.group6.Text = "网格线";
            // 
            // layout5
            // 
            this.layout5.Controls.Add(this.clr1);
            this.layout5.Controls.Add(this.cbx2);
            this.layout5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout5.Location = new System.Drawing.Point(2, 27);
            this.layout5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layout5.Name = "layout5";
            this.layout5.Root = this.layoutControlGroup5;
            this.layout5.Size = new System.Drawing.Size(572, 56);
            this.layout5.TabIndex = 0;
            this.layout5.Text = "layoutControl4";
            // 
            // clr1
            // 
            this.clr1.EditValue = System.Drawing.Color.Empty;
            this.clr1.Location = new System.Drawing.Point(345, 16);
            this.clr1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clr1.Name = "clr1";
            this.clr1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clr1.Size = new System.Drawing.Size(211, 24);
            this.clr1.StyleController = this.layout5;
            this.clr1.TabIndex = 6;
            // 
            // cbx2
            // 
            this.cbx2.Location = new System.Drawing.Point(49, 16);
            this.cbx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbx2.Name = "cbx2";
            this.cbx2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cbx2.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbx2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx2.Size = new System.Drawing.Size(201, 24);
            this.cbx2.StyleController = this.layout5;
            this.cbx2.TabIndex = 4;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutlItem28,
            this.layoutlItem30,
            this.emptySpaceItem1});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Size = new System.Drawing.Size(572, 56);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutlItem28
            // 
            this.layoutlItem28.Control = this.cbx2;
            this.layoutlItem28.Location = new System.Drawing.Point(0, 0);
            this.layoutlItem28.Name = "layoutlItem28";
            this.layoutlItem28.Size = new System.Drawing.Size(240, 30);
            this.layoutlItem28.Text = "线宽";
            this.layoutlItem28.TextSize = new System.Drawing.Size(30, 18);
            // 
            // layoutlItem30
            // 
            this.layoutlItem30.Control = this.clr1;
            this.layoutlItem30.Location = new System.Drawing.Point(296, 0);
            this.layoutlItem30.Name = "layoutlItem30";
            this.layoutlItem30.Size = new System.Drawing.Size(250, 30);
            this.layoutlItem30.Text = "颜色";
            this.layoutlItem30.TextSize = new System.Drawing.Size(30, 18);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(240, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(56, 30);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // group3
            // 
            this.group3.Controls.Add(this.layout3);
            this.group3.Location = new System.Drawing.Point(16, 293);
            this.group3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(576, 151);
            this.group3.TabIndex = 6;
            this.group3.Text = "刻度设置";
            // 
            // layout3
            // 
            this.layout3.Controls.Add(this.clrTick);
            this.layout3.Controls.Add(this.cbxMinjorTickWidth);
            this.layout3.Controls.Add(this.cbxTickWidth);
            this.layout3.Controls.Add(this.btnEdit1);
            this.layout3.Controls.Add(this.cbx1);
            this.layout3.Controls.Add(this.txt3);
            this.layout3.Controls.Add(this.txt4);
            this.layout3.Controls.Add(this.txt5);
            this.layout3.Controls.Add(this.txt6);
            this.layout3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout3.Location = new System.Drawing.Point(2, 27);
            this.layout3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layout3.Name = "layout3";
            this.layout3.Root = this.layoutControlGroup3;
            this.layout3.Size = new System.Drawing.Size(572, 122);
            this.layout3.TabIndex = 0;
            this.layout3.Text = "layoutControl2";
            // 
            // clrTick
            // 
            this.clrTick.EditValue = System.Drawing.Color.Empty;
            this.clrTick.Location = new System.Drawing.Point(466, 76);
            this.clrTick.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.clrTick.Name = "clrTick";
            this.clrTick.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.clrTick.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrTick.Size = new System.Drawing.Size(90, 24);
            this.clrTick.StyleController = this.layout3;
            this.clrTick.TabIndex = 14;
            // 
            // cbxMinjorTickWidth
            // 
            this.cbxMinjorTickWidth.EditValue = "1";
            this.cbxMinjorTickWidth.Location = new System.Drawing.Point(281, 76);
            this.cbxMinjorTickWidth.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cbxMinjorTickWidth.Name = "cbxMinjorTickWidth";
            this.cbxMinjorTickWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxMinjorTickWidth.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbxMinjorTickWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxMinjorTickWidth.Size = new System.Drawing.Size(101, 24);
            this.cbxMinjorTickWidth.StyleController = this.layout3;
            this.cbxMinjorTickWidth.TabIndex = 13;
            // 
            // cbxTickWidth
            // 
            this.cbxTickWidth.EditValue = "1";
            this.cbxTickWidth.Location = new System.Drawing.Point(94, 76);
            this.cbxTickWidth.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cbxTickWidth.Name = "cbxTickWidth";
            this.cbxTickWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxTickWidth.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbxTickWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxTickWidth.Size = new System.Drawing.Size(103, 24);
            this.cbxTickWidth.StyleController = this.layout3;
            this.cbxTickWidth.TabIndex = 12;
            // 
            // btnEdit1
            // 
            this.btnEdit1.Location = new System.Drawing.Point(466, 46);
            this.btnEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEdit1.Name = "btnEdit1";
            editorButtonImageOptions7.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions7.Image")));
            editorButtonImageOptions8.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions8.Image")));
            this.btnEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Font"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color")});
            this.btnEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEdit1.Size = new System.Drawing.Size(90, 24);
            this.btnEdit1.StyleController = this.layout3;
            this.btnEdit1.TabIndex = 11;
            this.btnEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Font_ButtonClick);
            // 
            // cbx1
            // 
            this.cbx1.Location = new System.Drawing.Point(56, 16);
            this.cbx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbx1.Name = "cbx1";
            this.cbx1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx1.Properties.Items.AddRange(new object[] {
            "线性",
            "对数"});
            this.cbx1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx1.Size = new System.Drawing.Size(141, 24);
            this.cbx1.StyleController = this.layout3;
            this.cbx1.TabIndex = 8;
            this.cbx1.SelectedIndexChanged += new System.EventHandler(this.cbx1_SelectedIndexChanged);
            // 
            // txt3
            // 
            this.txt3.Location = new System.Drawing.Point(273, 16);
            this.txt3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt3.Name = "txt3";
            this.txt3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt3.Size = new System.Drawing.Size(109, 24);
            this.txt3.StyleController = this.layout3;
            this.txt3.TabIndex = 9;
            // 
            // txt4
            // 
            this.txt4.Location = new System.Drawing.Point(466, 16);
            this.txt4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt4.Name = "txt4";
            this.txt4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt4.Size = new System.Drawing.Size(90, 24);
            this.txt4.StyleController = this.layout3;
            this.txt4.TabIndex = 10;
            // 
            // txt5
            // 
            this.txt5.Location = new System.Drawing.Point(56, 46);
            this.txt5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt5.Name = "txt5";
            this.txt5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt5.Size = new System.Drawing.Size(141, 24);
            this.txt5.StyleController = this.layout3;
            this.txt5.TabIndex = 6;
            // 
            // txt6
            // 
            this.txt6.EditValue = "";
            this.txt6.Location = new System.Drawing.Point(273, 46);
            this.txt6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt6.Name = "txt6";
            this.txt6.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt6.Size = new System.Drawing.Size(109, 24);
            this.txt6.StyleController = this.layout3;
            this.txt6.TabIndex = 7;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutlItem19,
            this.layoutlItem20,
            this.layoutlItem18,
            this.layoutlItem14,
            this.layoutlItem15,
            this.layoutItem21,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(572, 122);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutlItem19
            // 
            this.layoutlItem19.Control = this.cbx1;
            this.layoutlItem19.CustomizationFormText = " 刻度类型";
            this.layoutlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutlItem19.Name = "layoutlItem19";
            this.layoutlItem19.Size = new System.Drawing.Size(187, 30);
            this.layoutlItem19.Text = " 类型";
            this.layoutlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutlItem19.TextSize = new System.Drawing.Size(35, 18);
            this.layoutlItem19.TextToControlDistance = 5;
            // 
            // layoutlItem20
            // 
            this.layoutlItem20.Control = this.txt3;
            this.layoutlItem20.CustomizationFormText = " 底数";
            this.layoutlItem20.Location = new System.Drawing.Point(187, 0);
            this.layoutlItem20.Name = "layoutlItem20";
            this.layoutlItem20.Size = new System.Drawing.Size(185, 30);
            this.layoutlItem20.Text = " 对数底数";
            this.layoutlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutlItem20.TextSize = new System.Drawing.Size(65, 18);
            this.layoutlItem20.TextToControlDistance = 5;
            // 
            // layoutlItem18
            // 
            this.layoutlItem18.Control = this.txt4;
            this.layoutlItem18.CustomizationFormText = "layoutlItem18";
            this.layoutlItem18.Location = new System.Drawing.Point(372, 0);
            this.layoutlItem18.Name = "layoutlItem18";
            this.layoutlItem18.Size = new System.Drawing.Size(174, 30);
            this.layoutlItem18.Text = "小数位";
            this.layoutlItem18.TextSize = new System.Drawing.Size(75, 18);
            // 
            // layoutlItem14
            // 
            this.layoutlItem14.Control = this.txt5;
            this.layoutlItem14.CustomizationFormText = " 步长";
            this.layoutlItem14.Location = new System.Drawing.Point(0, 30);
            this.layoutlItem14.Name = "layoutlItem14";
            this.layoutlItem14.Size = new System.Drawing.Size(187, 30);
            this.layoutlItem14.Text = " 步长";
            this.layoutlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutlItem14.TextSize = new System.Drawing.Size(35, 18);
            this.layoutlItem14.TextToControlDistance = 5;
            // 
            // layoutlItem15
            // 
            this.layoutlItem15.Control = this.txt6;
            this.layoutlItem15.CustomizationFormText = " 次刻度数";
            this.layoutlItem15.Location = new System.Drawing.Point(187, 30);
            this.layoutlItem15.Name = "layoutlItem15";
            this.layoutlItem15.Size = new System.Drawing.Size(185, 30);
            this.layoutlItem15.Text = " 次刻度数";
            this.layoutlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutlItem15.TextSize = new System.Drawing.Size(65, 18);
            this.layoutlItem15.TextToControlDistance = 5;
            // 
            // layoutItem21
            // 
            this.layoutItem21.Control = this.btnEdit1;
            this.layoutItem21.Location = new System.Drawing.Point(372, 30);
            this.layoutItem21.Name = "layoutItem21";
            this.layoutItem21.Size = new System.Drawing.Size(174, 30);
            this.layoutItem21.Text = "标注";
            this.layoutItem21.TextSize = new System.Drawing.Size(75, 18);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cbxTickWidth;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(187, 36);
            this.layoutControlItem7.Text = "主刻度宽度";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(75, 18);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cbxMinjorTickWidth;
            this.layoutControlItem8.Location = new System.Drawing.Point(187, 60);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(185, 36);
            this.layoutControlItem8.Text = "次刻度宽度";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(75, 18);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.clrTick;
            this.layoutControlItem9.Location = new System.Drawing.Point(372, 60);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(174, 36);
            this.layoutControlItem9.Text = "刻度颜色";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(75, 18);
            // 
            // group2
            // 
            this.group2.Controls.Add(this.layout2);
            this.group2.Location = new System.Drawing.Point(16, 200);
            this.group2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(576, 87);
            this.group2.TabIndex = 5;
            this.group2.Text = "范围设置";
            // 
            // layout2
            // 
            this.layout2.Controls.Add(this.chk8);
            this.layout2.Controls.Add(this.txt2);
            this.layout2.Controls.Add(this.txt1);
            this.layout2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout2.Location = new System.Drawing.Point(2, 27);
            this.layout2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layout2.Name = "layout2";
            this.layout2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1041, 269, 450, 400);
            this.layout2.Root = this.layoutControlGroup2;
            this.layout2.Size = new System.Drawing.Size(572, 58);
            this.layout2.TabIndex = 0;
            this.layout2.Text = "layoutControl1";
            // 
            // chk8
            // 
            this.chk8.Location = new System.Drawing.Point(386, 16);
            this.chk8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk8.Name = "chk8";
            this.chk8.Properties.Caption = "倒置";
            this.chk8.Size = new System.Drawing.Size(170, 22);
            this.chk8.StyleController = this.layout2;
            this.chk8.TabIndex = 6;
            // 
            // txt2
            // 
            this.txt2.Location = new System.Drawing.Point(250, 16);
            this.txt2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt2.Name = "txt2";
            this.txt2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt2.Size = new System.Drawing.Size(130, 24);
            this.txt2.StyleController = this.layout2;
            this.txt2.TabIndex = 5;
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(64, 16);
            this.txt1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt1.Name = "txt1";
            this.txt1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt1.Size = new System.Drawing.Size(132, 24);
            this.txt1.StyleController = this.layout2;
            this.txt1.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutlItem12,
            this.layoutlItem13,
            this.layoutlItem16});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(572, 58);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutlItem12
            // 
            this.layoutlItem12.Control = this.txt1;
            this.layoutlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutlItem12.Name = "layoutlItem12";
            this.layoutlItem12.Size = new System.Drawing.Size(186, 32);
            this.layoutlItem12.Text = "最小值";
            this.layoutlItem12.TextSize = new System.Drawing.Size(45, 18);
            // 
            // layoutlItem13
            // 
            this.layoutlItem13.Control = this.txt2;
            this.layoutlItem13.Location = new System.Drawing.Point(186, 0);
            this.layoutlItem13.Name = "layoutlItem13";
            this.layoutlItem13.Size = new System.Drawing.Size(184, 32);
            this.layoutlItem13.Text = "最大值";
            this.layoutlItem13.TextSize = new System.Drawing.Size(45, 18);
            // 
            // layoutlItem16
            // 
            this.layoutlItem16.Control = this.chk8;
            this.layoutlItem16.Location = new System.Drawing.Point(370, 0);
            this.layoutlItem16.Name = "layoutlItem16";
            this.layoutlItem16.Size = new System.Drawing.Size(176, 32);
            this.layoutlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem16.TextVisible = false;
            // 
            // group1
            // 
            this.group1.Controls.Add(this.layout1);
            this.group1.Location = new System.Drawing.Point(16, 109);
            this.group1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(576, 85);
            this.group1.TabIndex = 4;
            this.group1.Text = "是否显示";
            // 
            // layout1
            // 
            this.layout1.Controls.Add(this.chk7);
            this.layout1.Controls.Add(this.chk6);
            this.layout1.Controls.Add(this.chk5);
            this.layout1.Controls.Add(this.chk4);
            this.layout1.Controls.Add(this.chk3);
            this.layout1.Controls.Add(this.chk2);
            this.layout1.Controls.Add(this.chk1);
            this.layout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout1.Location = new System.Drawing.Point(2, 27);
            this.layout1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layout1.Name = "layout1";
            this.layout1.Root = this.layoutControlGroup1;
            this.layout1.Size = new System.Drawing.Size(572, 56);
            this.layout1.TabIndex = 0;
            this.layout1.Text = "layoutControl1";
            // 
            // chk7
            // 
            this.chk7.Location = new System.Drawing.Point(485, 16);
            this.chk7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk7.Name = "chk7";
            this.chk7.Properties.Caption = "次网格";
            this.chk7.Size = new System.Drawing.Size(71, 22);
            this.chk7.StyleController = this.layout1;
            this.chk7.TabIndex = 10;
            // 
            // chk6
            // 
            this.chk6.Location = new System.Drawing.Point(406, 16);
            this.chk6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk6.Name = "chk6";
            this.chk6.Properties.Caption = "主网格";
            this.chk6.Size = new System.Drawing.Size(73, 22);
            this.chk6.StyleController = this.layout1;
            this.chk6.TabIndex = 9;
            // 
            // chk5
            // 
            this.chk5.Location = new System.Drawing.Point(328, 16);
            this.chk5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk5.Name = "chk5";
            this.chk5.Properties.Caption = "标注";
            this.chk5.Size = new System.Drawing.Size(72, 22);
            this.chk5.StyleController = this.layout1;
            this.chk5.TabIndex = 8;
            // 
            // chk4
            // 
            this.chk4.Location = new System.Drawing.Point(249, 16);
            this.chk4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk4.Name = "chk4";
            this.chk4.Properties.Caption = "次刻度";
            this.chk4.Size = new System.Drawing.Size(73, 22);
            this.chk4.StyleController = this.layout1;
            this.chk4.TabIndex = 7;
            // 
            // chk3
            // 
            this.chk3.Location = new System.Drawing.Point(172, 16);
            this.chk3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk3.Name = "chk3";
            this.chk3.Properties.Caption = "主刻度";
            this.chk3.Size = new System.Drawing.Size(71, 22);
            this.chk3.StyleController = this.layout1;
            this.chk3.TabIndex = 6;
            // 
            // chk2
            // 
            this.chk2.Location = new System.Drawing.Point(93, 16);
            this.chk2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk2.Name = "chk2";
            this.chk2.Properties.Caption = "单位";
            this.chk2.Size = new System.Drawing.Size(73, 22);
            this.chk2.StyleController = this.layout1;
            this.chk2.TabIndex = 5;
            // 
            // chk1
            // 
            this.chk1.Location = new System.Drawing.Point(16, 16);
            this.chk1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk1.Name = "chk1";
            this.chk1.Properties.Caption = "标题";
            this.chk1.Size = new System.Drawing.Size(71, 22);
            this.chk1.StyleController = this.layout1;
            this.chk1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutlItem3,
            this.layoutlItem4,
            this.layoutlItem5,
            this.layoutlItem6,
            this.layoutlItem7,
            this.layoutlItem8,
            this.layoutlItem9});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(572, 56);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutlItem3
            // 
            this.layoutlItem3.Control = this.chk1;
            this.layoutlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutlItem3.Name = "layoutlItem3";
            this.layoutlItem3.Size = new System.Drawing.Size(77, 30);
            this.layoutlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem3.TextVisible = false;
            // 
            // layoutlItem4
            // 
            this.layoutlItem4.Control = this.chk2;
            this.layoutlItem4.Location = new System.Drawing.Point(77, 0);
            this.layoutlItem4.Name = "layoutlItem4";
            this.layoutlItem4.Size = new System.Drawing.Size(79, 30);
            this.layoutlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem4.TextVisible = false;
            // 
            // layoutlItem5
            // 
            this.layoutlItem5.Control = this.chk3;
            this.layoutlItem5.Location = new System.Drawing.Point(156, 0);
            this.layoutlItem5.Name = "layoutlItem5";
            this.layoutlItem5.Size = new System.Drawing.Size(77, 30);
            this.layoutlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem5.TextVisible = false;
            // 
            // layoutlItem6
            // 
            this.layoutlItem6.Control = this.chk4;
            this.layoutlItem6.Location = new System.Drawing.Point(233, 0);
            this.layoutlItem6.Name = "layoutlItem6";
            this.layoutlItem6.Size = new System.Drawing.Size(79, 30);
            this.layoutlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem6.TextVisible = false;
            // 
            // layoutlItem7
            // 
            this.layoutlItem7.Control = this.chk5;
            this.layoutlItem7.Location = new System.Drawing.Point(312, 0);
            this.layoutlItem7.Name = "layoutlItem7";
            this.layoutlItem7.Size = new System.Drawing.Size(78, 30);
            this.layoutlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem7.TextVisible = false;
            // 
            // layoutlItem8
            // 
            this.layoutlItem8.Control = this.chk6;
            this.layoutlItem8.Location = new System.Drawing.Point(390, 0);
            this.layoutlItem8.Name = "layoutlItem8";
            this.layoutlItem8.Size = new System.Drawing.Size(79, 30);
            this.layoutlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem8.TextVisible = false;
            // 
            // layoutlItem9
            // 
            this.layoutlItem9.Control = this.chk7;
            this.layoutlItem9.Location = new System.Drawing.Point(469, 0);
            this.layoutlItem9.Name = "layoutlItem9";
            this.layoutlItem9.Size = new System.Drawing.Size(77, 30);
            this.layoutlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem9.TextVisible = false;
            // 
            // group4
            // 
            this.group4.Controls.Add(this.layout4);
            this.group4.Location = new System.Drawing.Point(16, 450);
            this.group4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.group4.Name = "group4";
            this.group4.Size = new System.Drawing.Size(576, 88);
            this.group4.TabIndex = 12;
            this.group4.Text = "轴标题";
            // 
            // layout4
            // 
            this.layout4.Controls.Add(this.txtAxisTitle);
            this.layout4.Controls.Add(this.btnEdit3);
            this.layout4.Controls.Add(this.btnEdit2);
            this.layout4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout4.Location = new System.Drawing.Point(2, 27);
            this.layout4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layout4.Name = "layout4";
            this.layout4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(833, 73, 450, 400);
            this.layout4.Root = this.layoutControlGroup4;
            this.layout4.Size = new System.Drawing.Size(572, 59);
            this.layout4.TabIndex = 0;
            this.layout4.Text = "layoutControl3";
            // 
            // txtAxisTitle
            // 
            this.txtAxisTitle.Location = new System.Drawing.Point(466, 16);
            this.txtAxisTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAxisTitle.Name = "txtAxisTitle";
            this.txtAxisTitle.Properties.Mask.EditMask = "[0-9]*";
            this.txtAxisTitle.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAxisTitle.Size = new System.Drawing.Size(90, 24);
            this.txtAxisTitle.StyleController = this.layout4;
            this.txtAxisTitle.TabIndex = 6;
            // 
            // btnEdit3
            // 
            this.btnEdit3.Location = new System.Drawing.Point(254, 16);
            this.btnEdit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEdit3.Name = "btnEdit3";
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.btnEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Font"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color")});
            this.btnEdit3.Size = new System.Drawing.Size(158, 24);
            this.btnEdit3.StyleController = this.layout4;
            this.btnEdit3.TabIndex = 5;
            this.btnEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Font_ButtonClick);
            // 
            // btnEdit2
            // 
            this.btnEdit2.Location = new System.Drawing.Point(64, 16);
            this.btnEdit2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEdit2.Name = "btnEdit2";
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            editorButtonImageOptions4.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions4.Image")));
            this.btnEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Font"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "Color")});
            this.btnEdit2.Size = new System.Drawing.Size(136, 24);
            this.btnEdit2.StyleController = this.layout4;
            this.btnEdit2.TabIndex = 4;
            this.btnEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Font_ButtonClick);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(572, 59);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnEdit2;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(190, 33);
            this.layoutControlItem1.Text = "标题";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(45, 18);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnEdit3;
            this.layoutControlItem2.Location = new System.Drawing.Point(190, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(212, 33);
            this.layoutControlItem2.Text = "单位";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(45, 18);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtAxisTitle;
            this.layoutControlItem3.Location = new System.Drawing.Point(402, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(144, 33);
            this.layoutControlItem3.Text = "轴边距";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(45, 18);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutlItem1,
            this.layoutlItem2,
            this.layoutlItem11,
            this.layoutlItem17,
            this.layoutlItem22,
            this.layoutControlItem6,
            this.layoutControlItem10});
            this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMain.Name = "Root";
            this.layoutControlGroupMain.Size = new System.Drawing.Size(608, 737);
            this.layoutControlGroupMain.TextVisible = false;
            // 
            // layoutlItem1
            // 
            this.layoutlItem1.Control = this.group1;
            this.layoutlItem1.Location = new System.Drawing.Point(0, 93);
            this.layoutlItem1.Name = "layoutlItem1";
            this.layoutlItem1.Size = new System.Drawing.Size(582, 91);
            this.layoutlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem1.TextVisible = false;
            // 
            // layoutlItem2
            // 
            this.layoutlItem2.Control = this.group2;
            this.layoutlItem2.Location = new System.Drawing.Point(0, 184);
            this.layoutlItem2.Name = "layoutlItem2";
            this.layoutlItem2.Size = new System.Drawing.Size(582, 93);
            this.layoutlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem2.TextVisible = false;
            // 
            // layoutlItem11
            // 
            this.layoutlItem11.Control = this.group3;
            this.layoutlItem11.Location = new System.Drawing.Point(0, 277);
            this.layoutlItem11.Name = "layoutlItem11";
            this.layoutlItem11.Size = new System.Drawing.Size(582, 157);
            this.layoutlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem11.TextVisible = false;
            // 
            // layoutlItem17
            // 
            this.layoutlItem17.Control = this.group4;
            this.layoutlItem17.Location = new System.Drawing.Point(0, 434);
            this.layoutlItem17.Name = "layoutlItem17";
            this.layoutlItem17.Size = new System.Drawing.Size(582, 94);
            this.layoutlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem17.TextVisible = false;
            // 
            // layoutlItem22
            // 
            this.layoutlItem22.Control = this.group6;
            this.layoutlItem22.Location = new System.Drawing.Point(0, 620);
            this.layoutlItem22.Name = "layoutlItem22";
            this.layoutlItem22.Size = new System.Drawing.Size(582, 91);
            this.layoutlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutlItem22.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.group5;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 528);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(582, 92);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.groupSetMod;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(582, 93);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // ModSetBasAxsNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ModSetBasAxsNum";
            this.Size = new System.Drawing.Size(608, 737);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupSetMod)).EndInit();
            this.groupSetMod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlSetMode)).EndInit();
            this.layoutCtrlSetMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAxisTemplateName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSetMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group5)).EndInit();
            this.group5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clrAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group6)).EndInit();
            this.group6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layout5)).EndInit();
            this.layout5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clr1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group3)).EndInit();
            this.group3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layout3)).EndInit();
            this.layout3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clrTick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMinjorTickWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTickWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group2)).EndInit();
            this.group2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layout2)).EndInit();
            this.layout2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chk8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group1)).EndInit();
            this.group1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layout1)).EndInit();
            this.layout1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chk7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group4)).EndInit();
            this.group4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layout4)).EndInit();
            this.layout4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAxisTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 控件部局
        /// </summary>
        private LayoutControl layoutMain;
        private LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraEditors.GroupControl group2;
        private DevExpress.XtraEditors.GroupControl group1;
        private LayoutControlItem layoutlItem1;
        private LayoutControlItem layoutlItem2;
        private LayoutControl layout1;
        private DevExpress.XtraEditors.CheckEdit chk7;
        private DevExpress.XtraEditors.CheckEdit chk6;
        private DevExpress.XtraEditors.CheckEdit chk5;
        private DevExpress.XtraEditors.CheckEdit chk4;
        private DevExpress.XtraEditors.CheckEdit chk3;
        private DevExpress.XtraEditors.CheckEdit chk2;
        private DevExpress.XtraEditors.CheckEdit chk1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutlItem3;
        private LayoutControlItem layoutlItem4;
        private LayoutControlItem layoutlItem5;
        private LayoutControlItem layoutlItem6;
        private LayoutControlItem layoutlItem7;
        private LayoutControlItem layoutlItem8;
        private LayoutControlItem layoutlItem9;
        private DevExpress.XtraEditors.GroupControl group3;
        private LayoutControlItem layoutlItem11;
        private LayoutControl layout2;
        private LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.TextEdit txt2;
        private DevExpress.XtraEditors.TextEdit txt1;
        private LayoutControlItem layoutlItem12;
        private LayoutControlItem layoutlItem13;
        private LayoutControl layout3;
        private LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.ComboBoxEdit cbx1;
        private LayoutControlItem layoutlItem19;
        private DevExpress.XtraEditors.TextEdit txt3;
        private LayoutControlItem layoutlItem20;
        private DevExpress.XtraEditors.TextEdit txt4;
        private LayoutControlItem layoutlItem18;
        private DevExpress.XtraEditors.TextEdit txt5;
        private DevExpress.XtraEditors.TextEdit txt6;
        private LayoutControlItem layoutlItem14;
        private LayoutControlItem layoutlItem15;
        private DevExpress.XtraEditors.CheckEdit chk8;
        private LayoutControlItem layoutlItem16;
        private DevExpress.XtraEditors.GroupControl group4;
        private LayoutControlItem layoutlItem17;
        private DevExpress.XtraEditors.GroupControl group6;
        private LayoutControlItem layoutlItem22;
        private LayoutControl layout4;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControl layout5;
        private LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.ComboBoxEdit cbx2;
        private LayoutControlItem layoutlItem28;
        private DevExpress.XtraEditors.ColorEdit clr1;
        private LayoutControlItem layoutlItem30;
        private EmptySpaceItem emptySpaceItem1;
        private FontDialog fontDialog;
        private DevExpress.XtraEditors.ButtonEdit btnEdit1;
        private LayoutControlItem layoutItem21;
        private DevExpress.XtraEditors.ButtonEdit btnEdit3;
        private DevExpress.XtraEditors.ButtonEdit btnEdit2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private ColorDialog colorDialog;
        private DevExpress.XtraEditors.GroupControl group5;
        private LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ColorEdit clrAxis;
        private DevExpress.XtraEditors.ComboBoxEdit cbxAxis;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private EmptySpaceItem emptySpaceItem3;
        private LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit cbxMinjorTickWidth;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTickWidth;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ColorPickEdit clrTick;
        private LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.GroupControl groupSetMod;
        private LayoutControlItem layoutControlItem10;
        private LayoutControl layoutCtrlSetMode;
        private LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraEditors.ComboBoxEdit cbxSetMode;
        private LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.TextEdit txtAxisTemplateName;
        private LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.TextEdit txtAxisTitle;
        private LayoutControlItem layoutControlItem3;
        #endregion


    }
}
