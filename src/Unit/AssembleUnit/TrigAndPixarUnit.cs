/*
 * Combines two fixed child units, a CnRatio unit and a Pixar unit, created in the constructor and
 * laid out horizontally with no gap. Child lookups go by UnitType. The GetFocused overloads first
 * ask the base whether anything is focused and then return the first child of the requested kind.
 * Image export has each child write its own file under a derived name, then stitches both into one
 * bitmap. PDF export writes only the two separate files. A Paint handler draws a grey selection
 * border when this unit is nested in a larger assembly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DotNetBaseUI;
using DotNetUtilites.MsgBox;
using BELNEZAChart;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Class;

namespace TeldaRex.Unit.AssembleUnit
{
    /// <summary>
    /// 气测图
    /// </summary>
    public class TrigAndPixarUnit : BaseAssUnit
    {
        /// <summary>
        /// Grey pen 2 pixels wide. Its width also sets the padding in ApplyEmptyTemplate, keeping
        /// child charts clear of the border.
        /// </summary>
        public Pen BorderPen = new Pen(Color.FromArgb(128, 128, 128), 2.0F);
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="msgBox"></param>
        public TrigAndPixarUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, ChartType.TimeType)
        {
            m_unitType = UnitType.TrigAndPixar;

            ///属性设置
            MaxUnitCnt = 2;
            // The same layout values are set again in ApplyEmptyTemplate after the base call.
            m_unitSpaceX = 0;
            m_unitCntPerHV = 2;
            m_layoutDirect = UnitLayoutDirect.Horizon;

            /// 产生曲线所属的channelnode
            m_unitList.Add(UnitManager.CreateUnit(dataProxy, UnitType.CnRatio, msgBox));
            // CnRatio is added before Pixar, so it comes first in m_unitList.
            m_unitList.Add(UnitManager.CreateUnit(dataProxy, UnitType.Pixar, msgBox));

            this.Paint += TrigAndPixarUnit_Paint;
        }
        /// <summary>
        /// Returns the first child whose UnitType is Pixar, or null; the as-cast also gives null if
        /// that child is not a PixarUnit.
        /// </summary>
        public XYUnit.PixarUnit GetPixarUnit()
        {
            foreach (BaseUnit item in m_unitList)
            {
                if (item.UnitType == UnitType.Pixar) return item as XYUnit.PixarUnit;
            }
            return null;
        }
        public TrigUnit.CnRatioUnit GetCnRatioUnit()
        {
            foreach (BaseUnit item in m_unitList)
            {
                if (item.UnitType == UnitType.CnRatio) return item as TrigUnit.CnRatioUnit;
            }
            return null;
        }
        public override bool ApplyEmptyTemplate(IChartProxy dataProwxy)
        {
            // The base runs first and the layout values are set afterwards, so these are the ones
            // in effect. Each child's own border is hidden.
            base.ApplyEmptyTemplate(dataProwxy);

            ///这几个需要设置
            MaxUnitCnt = 2;
            m_unitSpaceX = 0;
            m_unitCntPerHV = 2;
            m_layoutDirect = UnitLayoutDirect.Horizon;
            m_repValMode = RepValMode.MaxValue;
            foreach (BaseUnit unit in m_unitList) unit.AttachChart.SetBorderVisble(false);
            this.Padding = new Padding((int)(this.BorderPen.Width));

            return true;
        }
        /// <summary>
        /// 获取被选中的单位
        /// </summary>
        /// <param name="chartType"></param>
        /// <param name="isRecursion"></param>
        /// <returns></returns>
        public override BaseUnit GetFocused(ChartType chartType, bool isRecursion = false)
        {
            //如果组件都没选中，则返回null
            BaseUnit curSelUnit = base.GetFocused(false);
            if (curSelUnit == null) { return null; }

            // Once something is focused, the result is the first child of the requested chart
            // type, not necessarily the focused one; null if none matches.
            curSelUnit = null;
            foreach (BaseUnit item in m_unitList)
            {
                if (item.AttachChartType != chartType) { continue; }
                curSelUnit = item;
                break;
            }

            return curSelUnit;
        }

        /// <summary>
        /// 获取被选中的单位
        /// </summary>
        /// <param name="chartType"></param>
        /// <param name="isRecursion"></param>
        /// <returns></returns>
        public override BaseUnit GetFocused(UnitType unitType, bool isRecursion = false)
        {
            //如果组件都没选中，则返回null
            BaseUnit curSelUnit = base.GetFocused(false);
            if (curSelUnit == null) { return null; }

            // Same rule keyed on UnitType.
            curSelUnit = null;
            foreach (BaseUnit item in m_unitList)
            {
                if (item.UnitType != unitType) { continue; }
                curSelUnit = item;
                break;
            }

            return curSelUnit;
        }

        /// <summary>
        /// 是否与单位相关
        /// </summary>
        /// <param name="chartType"></param>
        /// <returns></returns>
        public override bool IsFocused(ChartType chartType)
        {
            // True as soon as any child reports focus.
            foreach (BaseUnit curUnit in m_unitList)
            {
                if (curUnit.IsFocused())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否与单位相关
        /// </summary>
        /// <param name="chartType"></param>
        /// <returns></returns>
        public override bool IsFocused(UnitType unitType)
        {
            foreach (BaseUnit curUnit in m_unitList)
            {
                if (curUnit.IsFocused())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 导出图片
        /// </summary>
        /// <param name="exportPath">导出路径</param>
        /// <param name="imageType">导出类型</param>
        /// <returns></returns>
        public override bool ExportImage(string exportPath, System.Drawing.Imaging.ImageFormat imageType)
        {
            ///将气测单位和皮克斯勒图独立输出后再组合起来
            int point = exportPath.LastIndexOf('.');
            // Without a dot, the whole path is the stem and the extension is empty. Example:
            // "d:\out\g.png" splits into "d:\out\g" and ".png", and each child's suffix goes
            // between them.
            if (point < 0) point = exportPath.Length;
            string firstName = exportPath.Substring(0, point);
            string endName = exportPath.Substring(point);
            string exportPathPixar = firstName + "_皮克斯勒" + endName;
            string exportPathTri = firstName + "_三角型图" + endName;
            XYUnit.PixarUnit pixarUnit = this.GetPixarUnit();
            TrigUnit.CnRatioUnit trkUnit = this.GetCnRatioUnit();
            // A failed child export stops here. If either child is missing, false is returned even
            // when the other's file was written.
            if (pixarUnit != null && !pixarUnit.ExportImage(exportPathPixar, imageType)) return false;
            if (trkUnit != null && !trkUnit.ExportImage(exportPathTri, imageType)) return false;
            if (pixarUnit == null || trkUnit == null) return false;
            ///绘制图片
            System.Drawing.Image imgPixar = null;
            System.Drawing.Image imgTri = null;
            Bitmap bitMap = null;
            Graphics g = null;
            try
            {
                // The two files just written are read back to be combined.
                imgPixar = System.Drawing.Image.FromFile(exportPathPixar);
                imgTri = System.Drawing.Image.FromFile(exportPathTri);
                // Width is the sum and height the larger of the two: 400×300 and 500×350 give
                // 900×350, with the CnRatio image at the left and the Pixar image to its right.
                bitMap = new Bitmap(imgPixar.Width + imgTri.Width,
                    imgPixar.Height > imgTri.Height ? imgPixar.Height : imgTri.Height);
                g = Graphics.FromImage(bitMap);
                g.DrawImage(imgTri, 0, 0);
                g.DrawImage(imgPixar, imgTri.Width, 0);
                bitMap.Save(exportPath, imageType);
            }
            finally
            {
                // Disposing in finally releases the files even if loading or saving throws; the
                // two intermediate files stay on disk.
                if (imgPixar != null) imgPixar.Dispose();
                if (imgTri != null) imgTri.Dispose();
                if (g != null) g.Dispose();
                if (bitMap != null) bitMap.Dispose();
            }
            return true;
        }
        /// <summary>
        /// 导出PDF
        /// </summary>
        /// <param name="exportPath">保存文件的完整路径</param>
        /// <returns></returns>
        public override bool ExportPDF(string exportPath)
        {
            // Unlike ExportImage, the two PDFs are left as separate files and nothing is combined.
            int point = exportPath.LastIndexOf('.');
            if (point < 0) point = exportPath.Length;
            string firstName = exportPath.Substring(0, point);
            string endName = exportPath.Substring(point);
            string exportPathPixar = firstName + "_皮克斯勒" + endName;
            string exportPathTri = firstName + "_三角型图" + endName;
            XYUnit.PixarUnit pixarUnit = this.GetPixarUnit();
            TrigUnit.CnRatioUnit trkUnit = this.GetCnRatioUnit();
            if (pixarUnit != null && !pixarUnit.ExportPDF(exportPathPixar)) return false;
            if (trkUnit != null && !trkUnit.ExportPDF(exportPathTri)) return false;
            if (pixarUnit == null || trkUnit == null) return false;

            return true;
        }
        /// <summary>
        /// 创建数据交互图层
        /// </summary>
        /// <returns></returns>
        protected override BaseLayer OnCreateDSLayer()
        {
            // This unit's data exchange layer is a ConclusionLayer.
            return new TeldaRex.Class.ConclusionLayer();
        }
        /// <summary>
        /// 边框绘制事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void TrigAndPixarUnit_Paint(object sender, PaintEventArgs e)
        {
            // The border is drawn only when this unit sits inside a BaseAssUnit holding at least
            // two units and is itself selected. The one-pixel inset keeps the 2-pixel pen from
            // being clipped at the edges.
            if (this.Parent == null) return;
            BaseAssUnit parents = this.Parent as BaseAssUnit;

            if (parents == null || parents.UnitList == null || parents.UnitList.Count < 2) return;

            if (!m_isSelected) return;
            e.Graphics.DrawRectangle(BorderPen, this.ClientRectangle.X + 1, this.ClientRectangle.Y + 1,
                                     this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 2);
        }
    }
}
