/*
 * Extends the WinForms grid with an index for a single selected row, a row-count shortcut, and
 * helpers that add columns by id or hide a column only if it exists.
 */
using System.Windows.Forms;

namespace ReferralSelection
{
    public class CustomDataGridView : DataGridView
    {
        public int SelectionIndex
        {
            get
            {
                if (SelectedRows.Count > 0)
                {
                    return SelectedRows[0].Index;
                }
                else
                {
                    // With no selection this returns 0, the same value as when the first row is
                    // selected.
                    return 0;
                }
            }
            set
            {
                // An index at or past the row count is ignored, and the current selection stays as
                // it was.
                if (value < Rows.Count)
                {
                    // Clearing first means only the chosen row ends up selected.
                    ClearSelection();
                    Rows[value].Selected = true;
                }
            }
        }

        public int Count => RowCount;

        public void AddColumn(string columnId, string headerText)
        {
            Columns.Add(columnId, headerText);
        }

        public void AddColumn(string columnId)
        {
            // The header text is the column id itself.
            AddColumn(columnId, columnId);
        }

        public void HideColumn(string columnId)
        {
            // A missing column id is silently ignored.
            if (Columns.Contains(columnId))
            {
                Columns[columnId].Visible = false;
            }
        }
    }
}
