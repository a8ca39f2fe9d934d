/*
 * Shows a background editor for the given unit's chart and returns OK or Cancel to the caller. The
 * editor changes the unit it was given; this form keeps no result of its own.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldaRex.Mod;
using TeldaRex.Unit;

namespace TeldaRex.Form
{
    /// <summary>
    /// 图版背景设置窗体：编辑图版的背景（母版）图形
    /// </summary>
    public partial class BaseBGEditForm : XtraForm
    {
        private ModBGEditor m_ucBGEditor = null;

        /// <param name="unit">所编辑的图版（调用者传入副本，确定后取其背景图形）</param>
        public BaseBGEditForm(BaseUnit unit)
        {
            InitializeComponent();

            m_ucBGEditor = new ModBGEditor(unit.AttachChart, true);
            groupBackground.Controls.Add(m_ucBGEditor);
            m_ucBGEditor.Dock = DockStyle.Fill;
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // The selection state is cleared before closing so the edited graphics are left
            // without a selection.
            this.m_ucBGEditor.ClearSelectState();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
