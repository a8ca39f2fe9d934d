// Stand-in for the maker's UI base library (DotNetBaseUI.Form): a colour picking dialog with a swatch palette and a hex entry.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DotNetBaseUI.Form
{
    /// <summary>
    /// 16进制颜色选择面板：点色块或输入 #RRGGBB，确定后由 SelectColor 取色
    /// </summary>
    public class SelColorForm : System.Windows.Forms.Form
    {
        private static readonly Color[] s_palette =
        {
            Color.Black, Color.DimGray, Color.Gray, Color.DarkGray, Color.Silver, Color.LightGray, Color.Gainsboro, Color.White,
            Color.DarkRed, Color.Red, Color.OrangeRed, Color.Orange, Color.Gold, Color.Yellow, Color.YellowGreen, Color.Lime,
            Color.DarkGreen, Color.Green, Color.SeaGreen, Color.Teal, Color.DarkCyan, Color.Cyan, Color.DeepSkyBlue, Color.DodgerBlue,
            Color.Navy, Color.Blue, Color.RoyalBlue, Color.SlateBlue, Color.Indigo, Color.Purple, Color.Magenta, Color.HotPink,
            Color.Maroon, Color.Brown, Color.Chocolate, Color.Peru, Color.Tan, Color.Khaki, Color.Pink, Color.Lavender,
        };

        private readonly Panel m_preview = new Panel { Size = new Size(48, 24), BorderStyle = BorderStyle.FixedSingle };
        private readonly TextBox m_hexText = new TextBox { Width = 90 };

        /// <summary>
        /// 选中的颜色
        /// </summary>
        public Color SelectColor { get; private set; }

        public SelColorForm()
        {
            Text = "选择颜色";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(8 * 26 + 16, 5 * 26 + 90);

            FlowLayoutPanel swatches = new FlowLayoutPanel { Location = new Point(8, 8), Size = new Size(8 * 26, 5 * 26) };
            foreach (Color c in s_palette)
            {
                Button swatch = new Button { BackColor = c, Size = new Size(22, 22), Margin = new Padding(2), FlatStyle = FlatStyle.Flat, Tag = c };
                swatch.Click += (s, e) => SetSelectColor((Color)((Button)s).Tag);
                swatch.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
                swatches.Controls.Add(swatch);
            }
            Controls.Add(swatches);

            m_preview.Location = new Point(8, swatches.Bottom + 10);
            m_hexText.Location = new Point(m_preview.Right + 8, swatches.Bottom + 12);
            m_hexText.TextChanged += (s, e) => OnHexChanged();
            Controls.Add(m_preview);
            Controls.Add(m_hexText);

            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(ClientSize.Width - 168, ClientSize.Height - 34), Width = 76 };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(ClientSize.Width - 84, ClientSize.Height - 34), Width = 76 };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            SetSelectColor(Color.Black);
        }

        /// <summary>
        /// 设定打开时的颜色
        /// </summary>
        public void SetSelectColor(Color color)
        {
            SelectColor = Color.FromArgb(255, color);
            m_preview.BackColor = SelectColor;
            string hex = string.Format("#{0:X2}{1:X2}{2:X2}", SelectColor.R, SelectColor.G, SelectColor.B);
            if (!string.Equals(m_hexText.Text, hex, StringComparison.OrdinalIgnoreCase)) m_hexText.Text = hex;
        }

        private void OnHexChanged()
        {
            string text = m_hexText.Text.Trim().TrimStart('#');
            int rgb;
            if (text.Length != 6 || !int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb)) return;
            SelectColor = Color.FromArgb(255, Color.FromArgb(rgb));
            m_preview.BackColor = SelectColor;
        }
    }
}
