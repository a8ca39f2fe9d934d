/*
 * A DevExpress user control that edits the pen and label-text settings of one CrossLine. The
 * constructor builds the controls, adds the label-position choices for the given axis, and then
 * copies the CrossLine's current values into the controls through FillControl. saveEditValue
 * writes the control values back into that same CrossLine object and returns it. The font-size box
 * is checked by a Validating handler and an InvalidValue handler, which pass the error message
 * through the errorTxt field. TreeNodeAxis is a separate plain data holder.
 */
using DotNetBaseUI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELNEZAChart;
using BELNEZAChart.Diagram;
using BELNEZA.DataInterface;

namespace TeldaRex.Mod
{
    /// <summary>
    /// Holds public fields with defaults: Name and Alias start empty, IsValCol starts true and
    /// NodeType starts as Table.
    /// </summary>
    public class TreeNodeAxis
    {
        public string Name = "";
        public string Alias = "";
        public bool IsValCol = true;
        public TreeNodeType NodeType = TreeNodeType.Table;
        public TreeNodeAxis()
        {
        }
    }

    /// <summary>
    /// 坐标图形属性设置
    /// </summary>
    public class ModCrossLine : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.GroupControl lineColorAndTypeGroup;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboxLineStyle;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditLineWidth;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditLine;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkCrossLineVisible;
        private DevExpress.XtraEditors.GroupControl groupText;
        private DevExpress.XtraEditors.LabelControl labelFontWidth;
        private DevExpress.XtraEditors.TextEdit textEditWidth;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditFont;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.FontEdit fontEditType;
        private DevExpress.XtraEditors.CheckEdit checkIatlic;
        private DevExpress.XtraEditors.CheckEdit checkBold;
        private DevExpress.XtraEditors.LabelControl labelTextAlignment;
        private DevExpress.XtraEditors.ComboBoxEdit cbxAlignment;
        private DevExpress.XtraEditors.CheckEdit chkTextVisible;
        private DevExpress.Utils.ImageCollection imageCollection;

        /// <summary>
        /// The caller's object, which saveEditValue changes in place rather than replacing, so the
        /// caller's reference sees the edits.
        /// </summary>
        CrossLine crossLine = null;   //当前所要更改的CrossLine
        /// <summary>
        /// Text_Validating sets this before it cancels, so Text_InvalidValue has a message to show
        /// for the rejected font size.
        /// </summary>
        string errorTxt = "";
        private System.ComponentModel.IContainer components = null;
        public ModCrossLine(CrossLine crossLine, int index, bool isShowCustomColorForm)
        {
            InitializeComponent();
            // Must run after InitializeComponent has created cbxAlignment and before FillControl,
            // because FillControl picks an item by SelectedIndex and needs the three items to
            // exist already.
            initAxisInfo(index);

            this.crossLine = crossLine;
            FillControl(crossLine);

            // When the flag is set, both colour editors get the same OfferMethodClass button
            // handler and popup setup. When it is not set, they keep their designer configuration.
            if (isShowCustomColorForm)
            {
                this.colorPickEditLine.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(DotNetBaseUI.OfferMethodClass.ColorEdit_Click);
                DotNetBaseUI.OfferMethodClass.ColorEditNotShowColorPopup(this.colorPickEditLine);
                this.colorPickEditFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(DotNetBaseUI.OfferMethodClass.ColorEdit_Click);
                DotNetBaseUI.OfferMethodClass.ColorEditNotShowColorPopup(this.colorPickEditFont);
            }
            // These handlers check only the font-size box. The line-width box is limited instead
            // by its RegEx mask to whole numbers from 1 to 50.
            this.textEditWidth.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(Text_InvalidValue);
            this.textEditWidth.Validating += new System.ComponentModel.CancelEventHandler(Text_Validating);
        }
        private void Text_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double text = 0;
            // When parsing fails, TryParse leaves text at 0, so empty or non-numeric input is
            // rejected along with zero and negative values. For example, "" becomes 0, which sets
            // e.Cancel.
            double.TryParse(Convert.ToString(textEditWidth.EditValue), out text);
            if (text <= 0)
            {
                errorTxt = string.Format("字体尺寸应该大于0！");
                e.Cancel = true;
            }
        }
        private void Text_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = errorTxt;
        }
        /// <summary>
        /// 初始化方向信息
        /// </summary>
        /// <param name="index">0为X轴,1为Y轴</param>
        public bool initAxisInfo(int index)
        {
            // Index 1 gives the labels 左下 and 右上, and any other value gives 左上 and 右下. The third
            // item is 鼠标位置 in both lists, so saveEditValue can map positions 0, 1 and 2 the same
            // way for either axis.
            if (index == 1)
            {
                this.cbxAlignment.Properties.Items.Add("左下");
                this.cbxAlignment.Properties.Items.Add("右上");
                this.cbxAlignment.Properties.Items.Add("鼠标位置");
            }
            else
            {
                this.cbxAlignment.Properties.Items.Add("左上");
                this.cbxAlignment.Properties.Items.Add("右下");
                this.cbxAlignment.Properties.Items.Add("鼠标位置");
            }
            return true;
        }
        public CrossLine saveEditValue()
        {
            // With no CrossLine to edit, null is returned and the controls are not read.
            if (this.crossLine == null)
                return this.crossLine;

            //线段参数
            this.crossLine.crossLinePen.Color = this.colorPickEditLine.Color;
            float lineWidth = 2;
            float.TryParse(this.textEditLineWidth.Text, out lineWidth);
            this.crossLine.crossLinePen.Width = lineWidth;

            // The item index is cast straight to DashStyle, so the combo items must stay in the
            // enum order Solid, Dash, Dot, DashDot, DashDotDot. For example, index 3 gives
            // DashDot.
            this.crossLine.crossLinePen.DashStyle = (System.Drawing.Drawing2D.DashStyle)this.imageComboxLineStyle.SelectedIndex;
            this.crossLine.isDisplayCrossLine = chkCrossLineVisible.Checked;

            //标注值字体参数
            float fontSize = 8;
            float.TryParse(this.textEditWidth.Text, out fontSize);
            // The flags are OR-ed together, so checking both boxes gives Bold | Italic.
            System.Drawing.FontStyle lineTextFontStyle = System.Drawing.FontStyle.Regular;
            if (checkBold.Checked)
                lineTextFontStyle |= System.Drawing.FontStyle.Bold;
            if (checkIatlic.Checked)
                lineTextFontStyle |= System.Drawing.FontStyle.Italic;

            // A new Font and a new SolidBrush are created on each save. The family name comes from
            // the font editor's EditValue, and the size is in points, the default unit for this
            // Font constructor.
            this.crossLine.lineTextFont = new System.Drawing.Font(this.fontEditType.EditValue.ToString(), fontSize, lineTextFontStyle);
            this.crossLine.lineTextBrush = new System.Drawing.SolidBrush(this.colorPickEditFont.Color);
            this.crossLine.isDisplayLineText = chkTextVisible.Checked;

            //获取标注值坐标位置
            switch (this.cbxAlignment.SelectedIndex)
            {
                // The mapping depends only on position, whatever the item text for the axis says.
                // An index outside 0 to 2 leaves lineTextPos unchanged.
                case 0:
                    this.crossLine.lineTextPos = BELNEZAChart.Alignment.Left;
                    break;
                case 1:
                    this.crossLine.lineTextPos = BELNEZAChart.Alignment.RightUP;
                    break;
                case 2:
                    this.crossLine.lineTextPos = BELNEZAChart.Alignment.MouseP;
                    break;
                default:
                    break;
            }

            return this.crossLine;
        }
        /// <summary>
        /// 将CrossLine中的信息填充到Control中显示
        /// </summary>
        /// <param name="crossLine"></param>
        /// <returns></returns>
        private bool FillControl(CrossLine crossLine)
        {
            //线段
            colorPickEditLine.Color =crossLine.crossLinePen.Color;
            // The width is shown as text, and the line-width mask accepts only whole numbers from
            // 1 to 50.
            this.textEditLineWidth.Text = crossLine.crossLinePen.Width.ToString();

            // Dash styles other than these five leave the style combo at its previous value.
            switch (crossLine.crossLinePen.DashStyle)
            {
                case System.Drawing.Drawing2D.DashStyle.Solid:
                    imageComboxLineStyle.EditValue = 0;
                    break;
                case System.Drawing.Drawing2D.DashStyle.Dash:
                    imageComboxLineStyle.EditValue = 1;
                    break;
                case System.Drawing.Drawing2D.DashStyle.Dot:
                    imageComboxLineStyle.EditValue = 2;
                    break;
                case System.Drawing.Drawing2D.DashStyle.DashDot:
                    imageComboxLineStyle.EditValue = 3;
                    break;
                case System.Drawing.Drawing2D.DashStyle.DashDotDot:
                    imageComboxLineStyle.EditValue = 4;
                    break;
                default:
                    break;
            }
            this.chkCrossLineVisible.Checked = crossLine.isDisplayCrossLine;


            this.fontEditType.EditValue = crossLine.lineTextFont.Name;
            // The brush must be a SolidBrush, because the cast throws InvalidCastException for any
            // other brush type.
            this.colorPickEditFont.Color =((System.Drawing.SolidBrush)crossLine.lineTextBrush).Color;
            // SizeInPoints matches the point size that saveEditValue uses when it rebuilds the
            // font, so the value survives a fill-and-save round trip.
            this.textEditWidth.Text = crossLine.lineTextFont.SizeInPoints.ToString();
            this.checkBold.Checked = crossLine.lineTextFont.Bold;
            this.checkIatlic.Checked = crossLine.lineTextFont.Italic;
            this.chkTextVisible.Checked = crossLine.isDisplayLineText;
            // Positions other than these three leave the selection unchanged, and saveEditValue
            // then keeps the CrossLine's existing lineTextPos.
            switch (crossLine.lineTextPos)
            {
                case BELNEZAChart.Alignment.Left:
                    this.cbxAlignment.SelectedIndex = 0;
                    break;
                case BELNEZAChart.Alignment.RightUP:
                    this.cbxAlignment.SelectedIndex = 1;
                    break;
                case BELNEZAChart.Alignment.MouseP:
                    this.cbxAlignment.SelectedIndex = 2;
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose, where disposing is
            // true. The base control's cleanup runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码   
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModCrossLine));
            this.lineColorAndTypeGroup = new DevExpress.XtraEditors.GroupControl();
            this.chkCrossLineVisible = new DevExpress.XtraEditors.CheckEdit();
            this.imageComboxLineStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditLineWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditLine = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupText = new DevExpress.XtraEditors.GroupControl();
            this.chkTextVisible = new DevExpress.XtraEditors.CheckEdit();
            this.cbxAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkIatlic = new DevExpress.XtraEditors.CheckEdit();
            this.checkBold = new DevExpress.XtraEditors.CheckEdit();
            this.labelFontWidth = new DevExpress.XtraEditors.LabelControl();
            this.textEditWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditFont = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelTextAlignment = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.fontEditType = new DevExpress.XtraEditors.FontEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lineColorAndTypeGroup)).BeginInit();
            this.lineColorAndTypeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCrossLineVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboxLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupText)).BeginInit();
            this.groupText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTextVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIatlic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lineColorAndTypeGroup
            // 
            this.lineColorAndTypeGroup.Controls.Add(this.chkCrossLineVisible);
            this.lineColorAndTypeGroup.Controls.Add(this.imageComboxLineStyle);
            this.lineColorAndTypeGroup.Controls.Add(this.labelControl1);
            this.lineColorAndTypeGroup.Controls.Add(this.textEditLineWidth);
            this.lineColorAndTypeGroup.Controls.Add(this.labelControl3);
            this.lineColorAndTypeGroup.Controls.Add(this.colorPickEditLine);
            this.lineColorAndTypeGroup.Controls.Add(this.labelControl2);
            this.lineColorAndTypeGroup.Location = new System.Drawing.Point(21, 17);
            this.lineColorAndTypeGroup.Name = "lineColorAndTypeGroup";
            this.lineColorAndTypeGroup.Size = new System.Drawing.Size(423, 95);
            this.lineColorAndTypeGroup.TabIndex = 9;
            this.lineColorAndTypeGroup.Text = "标注线样式和颜色";
            // 
            // chkCrossLineVisible
            // 
            this.chkCrossLineVisible.Location = new System.Drawing.Point(230, 61);
            this.chkCrossLineVisible.Name = "chkCrossLineVisible";
            this.chkCrossLineVisible.Properties.Caption = "   标注线是否可见";
            this.chkCrossLineVisible.Size = new System.Drawing.Size(184, 19);
            this.chkCrossLineVisible.TabIndex = 10;
            // 
            // imageComboxLineStyle
            // 
            this.imageComboxLineStyle.Location = new System.Drawing.Point(300, 34);
            this.imageComboxLineStyle.Name = "imageComboxLineStyle";
            this.imageComboxLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboxLineStyle.Properties.HtmlImages = this.imageCollection;
            this.imageComboxLineStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("实线", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("线段", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("点", 2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("线点", 3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("线点点", 4, 4)});
            this.imageComboxLineStyle.Size = new System.Drawing.Size(100, 20);
            this.imageComboxLineStyle.TabIndex = 9;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "image0.png");
            this.imageCollection.Images.SetKeyName(1, "image1.png");
            this.imageCollection.Images.SetKeyName(2, "image2.png");
            this.imageCollection.Images.SetKeyName(3, "image3.png");
            this.imageCollection.Images.SetKeyName(4, "image4.png");
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(22, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "线的颜色 ：";
            // 
            // textEditLineWidth
            // 
            this.textEditLineWidth.Location = new System.Drawing.Point(92, 60);
            this.textEditLineWidth.Name = "textEditLineWidth";
            this.textEditLineWidth.Properties.Mask.EditMask = "[1-9]|1[0-9]|2[0-9]|3[0-9]|4[0-9]|50";
            this.textEditLineWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditLineWidth.Size = new System.Drawing.Size(100, 20);
            this.textEditLineWidth.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(22, 63);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(64, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "线的宽度 ：";
            // 
            // colorPickEditLine
            // 
            this.colorPickEditLine.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditLine.Location = new System.Drawing.Point(92, 34);
            this.colorPickEditLine.Name = "colorPickEditLine";
            this.colorPickEditLine.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditLine.Size = new System.Drawing.Size(100, 20);
            this.colorPickEditLine.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(230, 37);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(64, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "线的样式 ：";
            // 
            // groupText
            // 
            this.groupText.Controls.Add(this.chkTextVisible);
            this.groupText.Controls.Add(this.cbxAlignment);
            this.groupText.Controls.Add(this.checkIatlic);
            this.groupText.Controls.Add(this.checkBold);
            this.groupText.Controls.Add(this.labelFontWidth);
            this.groupText.Controls.Add(this.textEditWidth);
            this.groupText.Controls.Add(this.labelControl4);
            this.groupText.Controls.Add(this.colorPickEditFont);
            this.groupText.Controls.Add(this.labelTextAlignment);
            this.groupText.Controls.Add(this.labelControl5);
            this.groupText.Controls.Add(this.fontEditType);
            this.groupText.Location = new System.Drawing.Point(21, 118);
            this.groupText.Name = "groupText";
            this.groupText.Size = new System.Drawing.Size(423, 129);
            this.groupText.TabIndex = 10;
            this.groupText.Text = "标注数值";
            // 
            // chkTextVisible
            // 
            this.chkTextVisible.Location = new System.Drawing.Point(226, 93);
            this.chkTextVisible.Name = "chkTextVisible";
            this.chkTextVisible.Properties.Caption = "   标注值是否可见";
            this.chkTextVisible.Size = new System.Drawing.Size(184, 19);
            this.chkTextVisible.TabIndex = 10;
            // 
            // cbxAlignment
            // 
            this.cbxAlignment.Location = new System.Drawing.Point(92, 92);
            this.cbxAlignment.Name = "cbxAlignment";
            this.cbxAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxAlignment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbxAlignment.Size = new System.Drawing.Size(100, 20);
            this.cbxAlignment.TabIndex = 18;
            // 
            // checkIatlic
            // 
            this.checkIatlic.Location = new System.Drawing.Point(325, 65);
            this.checkIatlic.Name = "checkIatlic";
            this.checkIatlic.Properties.Caption = "  是否斜体";
            this.checkIatlic.Size = new System.Drawing.Size(85, 19);
            this.checkIatlic.TabIndex = 17;
            // 
            // checkBold
            // 
            this.checkBold.Location = new System.Drawing.Point(226, 66);
            this.checkBold.Name = "checkBold";
            this.checkBold.Properties.Caption = "   是否粗体";
            this.checkBold.Size = new System.Drawing.Size(93, 19);
            this.checkBold.TabIndex = 16;
            // 
            // labelFontWidth
            // 
            this.labelFontWidth.Location = new System.Drawing.Point(22, 67);
            this.labelFontWidth.Name = "labelFontWidth";
            this.labelFontWidth.Size = new System.Drawing.Size(64, 14);
            this.labelFontWidth.TabIndex = 15;
            this.labelFontWidth.Text = "字体尺寸 ：";
            // 
            // textEditWidth
            // 
            this.textEditWidth.Location = new System.Drawing.Point(92, 65);
            this.textEditWidth.Name = "textEditWidth";
            this.textEditWidth.Properties.Mask.EditMask = "d";
            this.textEditWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditWidth.Size = new System.Drawing.Size(100, 20);
            this.textEditWidth.TabIndex = 14;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(230, 38);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 14);
            this.labelControl4.TabIndex = 11;
            this.labelControl4.Text = "字体颜色 ：";
            // 
            // colorPickEditFont
            // 
            this.colorPickEditFont.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditFont.Location = new System.Drawing.Point(300, 35);
            this.colorPickEditFont.Name = "colorPickEditFont";
            this.colorPickEditFont.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditFont.Size = new System.Drawing.Size(100, 20);
            this.colorPickEditFont.TabIndex = 13;
            // 
            // labelTextAlignment
            // 
            this.labelTextAlignment.Location = new System.Drawing.Point(22, 94);
            this.labelTextAlignment.Name = "labelTextAlignment";
            this.labelTextAlignment.Size = new System.Drawing.Size(64, 14);
            this.labelTextAlignment.TabIndex = 10;
            this.labelTextAlignment.Text = "显示位置 ：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(22, 38);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(64, 14);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "字体样式 ：";
            // 
            // fontEditType
            // 
            this.fontEditType.Location = new System.Drawing.Point(92, 35);
            this.fontEditType.Name = "fontEditType";
            this.fontEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEditType.Size = new System.Drawing.Size(100, 20);
            this.fontEditType.TabIndex = 12;
            // 
            // ModCrossLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupText);
            this.Controls.Add(this.lineColorAndTypeGroup);
            this.Name = "ModCrossLine";
            this.Size = new System.Drawing.Size(466, 268);
            ((System.ComponentModel.ISupportInitialize)(this.lineColorAndTypeGroup)).EndInit();
            this.lineColorAndTypeGroup.ResumeLayout(false);
            this.lineColorAndTypeGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCrossLineVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboxLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupText)).EndInit();
            this.groupText.ResumeLayout(false);
            this.groupText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTextVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIatlic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditType.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
