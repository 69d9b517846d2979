/*
 * Lists markers in a read-only grid, one row per index of the three lists. The address of a
 * double-clicked row or of the current row opens as an OpenStreetMap search through Explorer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DorlaRex.iForms
{
    /// <summary>
    /// The markers, paired by index, listed with name and address; opening one shows its address
    /// on a web map through Explorer.
    /// </summary>
    public class frmMap : Form
    {
        public DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        public frmMap(List<string> ids, List<string> names, List<string> addresses)
        {
            ClientSize = new System.Drawing.Size(600, 300);
            grid.Columns.Add("id", "κωδικός");
            grid.Columns.Add("name", "όνομα");
            grid.Columns.Add("address", "διεύθυνση");
            // names and addresses must be at least as long as ids, or indexing throws.
            for (int i = 0; i < ids.Count; i++)
                grid.Rows.Add(ids[i], names[i], addresses[i]);
            // RowIndex is -1 for the header, which is ignored.
            grid.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) ShowOnMap(grid.Rows[e.RowIndex].Cells["address"].Value.ToString()); };
            ToolStrip menu = new ToolStrip();
            menu.Items.Add("Στον χάρτη", null, (sender, e) => { if (grid.CurrentRow != null) ShowOnMap(grid.CurrentRow.Cells["address"].Value.ToString()); });
            Controls.Add(grid);
            Controls.Add(menu);
        }

        void ShowOnMap(string address)
        {
            // The address is escaped so spaces and commas survive in the query; for example "Main
            // St 5" becomes Main%20St%205.
            System.Diagnostics.Process.Start("explorer.exe", "https://www.openstreetmap.org/search?query=" + Uri.EscapeDataString(address));
        }
    }
}
