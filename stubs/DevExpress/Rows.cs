// Stand-in for the DevExpress WinForms controls: the row painting, scrolling and in-place editing that the
// grid and the tree list share.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    /// <summary>A column as the row painter sees it.</summary>
    internal interface IRowsColumn
    {
        string Caption { get; }
        int Width { get; }
    }

    /// <summary>Rows under a header of columns, drawn on an owner control, with a vertical scroll bar and one
    /// in-place editor at a time. Columns stretch to the owner's width.</summary>
    internal abstract class RowsLayout
    {
        static readonly ToolTip errorTip = new ToolTip();
        protected readonly Control Owner;
        readonly VScrollBar scroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        int topRow;
        BaseEdit editor;
        object editorStartValue;
        Action<object> commit;

        protected RowsLayout(Control owner)
        {
            Owner = owner;
            owner.Controls.Add(scroll);
            scroll.ValueChanged += (s, e) =>
            {
                CloseEditor();
                topRow = scroll.Value;
                owner.Invalidate();
            };
        }

        internal abstract int RowCount { get; }
        internal abstract IList<IRowsColumn> Columns { get; }
        internal virtual int LeadWidth => 0;
        internal virtual int HeaderHeight => 22;
        internal virtual int RowHeight => 20;

        internal abstract void PaintRow(Graphics g, int row, Rectangle bounds, Rectangle[] cells);
        internal abstract void RowMouseDown(int row, int column, MouseEventArgs e, Rectangle[] cells);

        internal int TopRow
        {
            get { return topRow; }
            set
            {
                int max = Math.Max(0, RowCount - Capacity);
                topRow = Math.Max(0, Math.Min(value, max));
                if (scroll.Visible && scroll.Value != topRow) scroll.Value = Math.Min(topRow, scroll.Maximum);
                Owner.Invalidate();
            }
        }

        int Capacity => Math.Max(1, (Owner.ClientSize.Height - HeaderHeight) / RowHeight);

        int DataWidth => Owner.ClientSize.Width - (scroll.Visible ? scroll.Width : 0);

        /// <summary>The cells of the visible columns between y and y + height, after the lead area.</summary>
        internal Rectangle[] CellBounds(int y, int height)
        {
            IList<IRowsColumn> columns = Columns;
            Rectangle[] cells = new Rectangle[columns.Count];
            int total = columns.Sum(c => Math.Max(1, c.Width));
            int space = Math.Max(columns.Count, DataWidth - LeadWidth);
            int x = LeadWidth, used = 0;
            for (int i = 0; i < columns.Count; i++)
            {
                used += Math.Max(1, columns[i].Width);
                int right = LeadWidth + (int)((long)space * used / Math.Max(1, total));
                cells[i] = new Rectangle(x, y, right - x, height);
                x = right;
            }
            return cells;
        }

        internal Rectangle RowBounds(int row)
        {
            return new Rectangle(0, HeaderHeight + (row - topRow) * RowHeight, DataWidth, RowHeight);
        }

        internal int RowAt(int y)
        {
            if (y < HeaderHeight) return -1;
            int row = topRow + (y - HeaderHeight) / RowHeight;
            return row < RowCount ? row : -1;
        }

        internal void UpdateScroll()
        {
            int capacity = Capacity;
            bool need = RowCount > capacity;
            scroll.Visible = need;
            if (need)
            {
                scroll.Maximum = RowCount - 1;
                scroll.LargeChange = capacity;
            }
            TopRow = topRow;
        }

        internal void EnsureVisible(int row)
        {
            if (row < topRow) TopRow = row;
            else if (row >= topRow + Capacity) TopRow = row - Capacity + 1;
        }

        internal void Paint(Graphics g)
        {
            g.Clear(SystemColors.Window);
            PaintHeader(g, new Rectangle(0, 0, DataWidth, HeaderHeight));
            int last = Math.Min(RowCount, topRow + Capacity + 1);
            for (int row = topRow; row < last; row++)
            {
                Rectangle bounds = RowBounds(row);
                PaintRow(g, row, bounds, CellBounds(bounds.Y, bounds.Height));
            }
        }

        internal virtual void PaintHeader(Graphics g, Rectangle bounds)
        {
            g.FillRectangle(SystemBrushes.Control, bounds);
            if (LeadWidth > 0) PaintHeaderCell(g, "", new Rectangle(0, bounds.Y, LeadWidth, bounds.Height));
            Rectangle[] cells = CellBounds(bounds.Y, bounds.Height);
            for (int i = 0; i < cells.Length; i++) PaintHeaderCell(g, Columns[i].Caption, cells[i]);
        }

        internal void PaintHeaderCell(Graphics g, string caption, Rectangle r)
        {
            ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched);
            TextRenderer.DrawText(g, caption, Owner.Font, r, SystemColors.ControlText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
        }

        internal static void PaintText(Graphics g, string text, Font font, Rectangle r, Color color)
        {
            TextRenderer.DrawText(g, text, font, Rectangle.Inflate(r, -2, 0), color,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        internal static void PaintGlyph(Graphics g, Rectangle cell, bool isChecked)
        {
            Rectangle glyph = new Rectangle(cell.X + (cell.Width - 13) / 2, cell.Y + (cell.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(g, glyph, isChecked ? ButtonState.Checked : ButtonState.Normal);
        }

        internal void MouseDown(MouseEventArgs e)
        {
            CloseEditor();
            int row = RowAt(e.Y);
            if (row < 0)
            {
                if (e.Y < HeaderHeight) HeaderMouseDown(e);
                return;
            }
            Rectangle bounds = RowBounds(row);
            Rectangle[] cells = CellBounds(bounds.Y, bounds.Height);
            int column = Array.FindIndex(cells, c => e.X >= c.Left && e.X < c.Right);
            RowMouseDown(row, column, e, cells);
        }

        internal virtual void HeaderMouseDown(MouseEventArgs e) { }

        internal void MouseWheel(MouseEventArgs e)
        {
            CloseEditor();
            TopRow -= e.Delta / 120 * 3;
        }

        /// <summary>Opens the editor of a repository item (a text editor where none) over a cell; on closing,
        /// a changed value goes to commit.</summary>
        internal BaseEdit ShowEditor(RepositoryItem item, object value, Rectangle bounds, Action<object> commit)
        {
            CloseEditor();
            BaseEdit ed = item != null ? item.CreateEditor() : new TextEdit();
            if (item != null) ed.SetProperties(item);
            ed.InitEditValue(value);
            ed.Bounds = bounds;
            editor = ed;
            editorStartValue = value;
            this.commit = commit;
            Owner.Controls.Add(ed);
            ed.BringToFront();
            ed.FocusEditor();
            ed.Leave += (s, e) => Owner.BeginInvoke(new Action(() => { if (editor == ed) CloseEditor(); }));
            ed.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) CloseEditor();
                else if (e.KeyCode == Keys.Escape) CancelEditor();
            };
            return ed;
        }

        /// <summary>Closes the editor, handing on its value if it changed.</summary>
        internal void CloseEditor()
        {
            BaseEdit ed = editor;
            if (ed == null) return;
            (ed as TextEdit)?.CommitText();
            Action<object> done = commit;
            object value = ed.EditValue;
            bool changed = !Equals(value, editorStartValue);
            RemoveEditor();
            if (changed) done(value);
        }

        internal void CancelEditor()
        {
            if (editor != null) RemoveEditor();
        }

        void RemoveEditor()
        {
            BaseEdit ed = editor;
            bool hadFocus = ed.ContainsFocus;
            editor = null;
            commit = null;
            Owner.Controls.Remove(ed);
            ed.Dispose();
            if (hadFocus) Owner.Focus();
            Owner.Invalidate();
        }

        internal void ShowError(string text, Rectangle cell)
        {
            errorTip.Show(text, Owner, cell.X, cell.Bottom, 3000);
        }
    }
}
