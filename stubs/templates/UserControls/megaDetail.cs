// Stands in for the maker's forms framework "templates": a grid of detail rows with New and
// Delete buttons; the form fills it in its LoadData handler.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace templates.UserControls
{
    public class megaDetail : UserControl
    {
        public DataGridView megaGridView = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = true
        };
        public ToolStrip megaMenu = new ToolStrip();
        bool loaded;

        public event EventHandler LoadData;
        public event EventHandler NewRecord;
        public event EventHandler DeleteRecord;

        /// <summary>The key columns of the rows; a fresh list each time LoadData is raised.</summary>
        public List<string> PrimaryFields { get; set; }

        public megaDetail()
        {
            megaMenu.Items.Add("Νέα εγγραφή", null, (sender, e) => NewRecord?.Invoke(this, e));
            megaMenu.Items.Add("Διαγραφή", null, (sender, e) => DeleteRecord?.Invoke(this, e));
            Controls.Add(megaGridView);
            Controls.Add(megaMenu);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !loaded)
            {
                loaded = true;
                RefreshData();
            }
        }

        public void RefreshData()
        {
            PrimaryFields = new List<string>();
            LoadData?.Invoke(this, EventArgs.Empty);
        }
    }
}
