// Stand-in for the maker's utility library (DotNetUtilites): the message box the charts report through, and enum description text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DotNetUtilites
{
    public static class DataTypeConverter
    {
        /// <summary>
        /// 枚举值的 DescriptionAttribute 文本，没有时为值名
        /// </summary>
        public static string ToDesc(this Enum value)
        {
            string name = value.ToString();
            System.Reflection.FieldInfo field = value.GetType().GetField(name);
            DescriptionAttribute desc = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return desc == null ? name : desc.Description;
        }
    }
}

namespace DotNetUtilites.MsgBox
{
    /// <summary>
    /// 提示框
    /// </summary>
    public class BELNEZAMsgBox
    {
        private const string Caption = "提示";

        /// <summary>
        /// 模态提示框，确定后返回
        /// </summary>
        public void ShowMsg(string msg)
        {
            MessageBox.Show(msg, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 非模态提示框，hideTick 毫秒后自行关闭
        /// </summary>
        public void ShowMsg(string msg, int hideTick)
        {
            System.Windows.Forms.Form box = new System.Windows.Forms.Form
            {
                Text = Caption,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(16),
            };
            Label label = new Label { Text = msg, Location = new Point(16, 16) };
            using (Graphics g = label.CreateGraphics())
                label.Size = Size.Ceiling(g.MeasureString(msg, label.Font, 400)) + new Size(4, 4);
            box.Controls.Add(label);
            Timer timer = new Timer { Interval = Math.Max(1, hideTick) };
            timer.Tick += (s, e) => box.Close();
            box.FormClosed += (s, e) => timer.Dispose();
            box.Show();
            timer.Start();
        }
    }
}
