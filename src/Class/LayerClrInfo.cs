/*
 * Extends a layer record with a colour value and a name, and overrides value comparison and
 * copying to include them. ValueEqual compares well code, top and bottom depth, colour and name,
 * but not well type, table, column or layer name, while CopyValue copies all of those. Both return
 * false when the other layer is not a LayerClrInfo, and in that case CopyValue leaves this one
 * unchanged.
 */
using System;
using DotNetBaseUI;

namespace TeldaRex.Class
{
    [Serializable]
    public class LayerClrInfo : BaseLayer
    {
        public int ColorArgb = 0;
        public String Name = "";

        public override bool ValueEqual(BaseLayer layer)
        {
            LayerClrInfo tInfo = layer as LayerClrInfo;
            if (tInfo == null)
                return false;
            if (tInfo.WellCode != this.WellCode)
                return false;
            if (tInfo.TopDepth != this.TopDepth)
                return false;
            if (tInfo.BottomDepth != this.BottomDepth)
                return false;
            if (tInfo.ColorArgb != this.ColorArgb)
                return false;
            if (tInfo.Name != this.Name)
                return false;
            return true;
        }

        public override bool CopyValue(BaseLayer layer)
        {
            LayerClrInfo tInfo = layer as LayerClrInfo;
            if (tInfo == null)
                return false;
            this.WellCode = tInfo.WellCode;
            this.WellType = tInfo.WellType;
            this.LayerTable = tInfo.LayerTable;
            this.LayerColumn = tInfo.LayerColumn;
            this.LayerName = tInfo.LayerName;
            this.TopDepth = tInfo.TopDepth;
            this.BottomDepth = tInfo.BottomDepth;
            this.ColorArgb = tInfo.ColorArgb;
            this.Name = tInfo.Name;
            return true;
        }
    }
}
