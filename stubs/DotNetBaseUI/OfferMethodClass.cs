// Stand-in for the maker's UI base library (DotNetBaseUI): helpers that let a colour editor pick through the colour selection form.
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DotNetBaseUI.Form;

namespace DotNetBaseUI
{
    public static class OfferMethodClass
    {
        /// <summary>
        /// 颜色编辑框不再弹出自带的颜色面板
        /// </summary>
        public static void ColorEditNotShowColorPopup(ColorPickEdit edit)
        {
            edit.QueryPopUp += (s, e) => e.Cancel = true;
        }

        /// <summary>
        /// 颜色编辑框按钮：以颜色选择面板取色
        /// </summary>
        public static void ColorEdit_Click(object sender, ButtonPressedEventArgs e)
        {
            ColorEdit edit = sender as ColorEdit;
            if (edit == null) return;
            using (SelColorForm form = new SelColorForm())
            {
                form.SetSelectColor(edit.Color);
                if (form.ShowDialog(edit.FindForm()) == DialogResult.OK)
                    edit.Color = form.SelectColor;
            }
        }
    }
}
