// Stands in for the maker's forms framework "templates": the list window, with search, new,
// edit, delete and refresh over the rows that GetData binds to DataGrid.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace templates.Forms
{
    public class CallFrm : Form
    {
        public string BO;
        public string EXE;
        /// <summary>A picking list: a chosen row's first key goes to InputBoxText and the list closes.</summary>
        public bool myModal;
        public DataGridView DataGrid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = true
        };
        public ToolStrip menu = new ToolStrip();
        public ToolStripMenuItem newMenuItem = new ToolStripMenuItem("Νέα εγγραφή");
        public ToolStripMenuItem editMenuItem = new ToolStripMenuItem("Διόρθωση");
        public ToolStripMenuItem deleteMenuItem = new ToolStripMenuItem("Διαγραφή");
        public ToolStripMenuItem refreshMenuItem = new ToolStripMenuItem("Ανανέωση");
        public Panel panel1 = new Panel { Dock = DockStyle.Top, Height = 30 };
        public ComboBox searchBox = new ComboBox { Left = 3, Top = 4, Width = 250 };
        public Button CrearButton = new Button { Left = 258, Top = 3, Width = 60, Text = "Καθαρ." };
        public CheckBox checkBox1 = new CheckBox { Left = 325, Top = 4, Width = 170, Text = "Αναζήτηση καθώς γράφετε" };
        public CheckBox checkBox2 = new CheckBox { Left = 500, Top = 4, Width = 80, Text = "Όλα" };
        public TabControl tabControl1 = new TabControl { Dock = DockStyle.Fill };
        List<string> keys = new List<string>();

        public CallFrm()
        {
            ClientSize = new System.Drawing.Size(760, 420);
            ToolStripDropDownButton records = new ToolStripDropDownButton("Εγγραφές");
            records.DropDownItems.AddRange(new ToolStripItem[] { newMenuItem, editMenuItem, deleteMenuItem, refreshMenuItem });
            menu.Items.Add(records);
            newMenuItem.Click += (sender, e) => Open(new List<string> { "new" });
            editMenuItem.Click += (sender, e) => { if (DataGrid.SelectedRows.Count > 0) Open(RowKeys(DataGrid.SelectedRows[0])); };
            deleteMenuItem.Click += (sender, e) => DeleteSelected();
            refreshMenuItem.Click += (sender, e) => Reload();

            searchBox.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) Reload(); };
            searchBox.TextChanged += (sender, e) => { if (checkBox1.Checked) Reload(); };
            CrearButton.Click += (sender, e) => { searchBox.Text = ""; Reload(); };
            checkBox2.CheckedChanged += (sender, e) => Reload();
            panel1.Controls.AddRange(new Control[] { searchBox, CrearButton, checkBox1, checkBox2 });

            DataGrid.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) Choose(DataGrid.Rows[e.RowIndex]); };
            DataGrid.KeyDown += (sender, e) =>
            {
                if (myModal && e.KeyCode == Keys.Enter && DataGrid.CurrentRow != null)
                {
                    e.Handled = true;
                    Choose(DataGrid.CurrentRow);
                }
            };
            TabPage page = new TabPage("Κατάλογος");
            page.Controls.Add(DataGrid);
            tabControl1.Controls.Add(page);
            Controls.Add(tabControl1);
            Controls.Add(panel1);
            Controls.Add(menu);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CustomizeMenu();
            keys = GetData(searchBox.Text);
            LoadDefaultCombos(searchBox);
        }

        public virtual List<string> GetData(string find) { return new List<string>(); }
        public virtual string Delete(List<string> ids) { return ""; }
        public virtual Form CallForm(List<string> ids) { return null; }
        public virtual void CustomizeMenu() { }
        public virtual void LoadDefaultCombos(ComboBox searchBox) { }

        void Reload()
        {
            keys = GetData(checkBox2.Checked ? "" : searchBox.Text);
        }

        List<string> RowKeys(DataGridViewRow row)
        {
            return keys.Select(k => Convert.ToString(row.Cells[k].Value)).ToList();
        }

        void Choose(DataGridViewRow row)
        {
            if (!myModal)
            {
                Open(RowKeys(row));
                return;
            }
            GlobalData.Current.InputBoxText = RowKeys(row)[0];
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Opens the edit form as a child of the same main window, or as a dialog
        /// when this list has none; the list reloads when it closes.</summary>
        void Open(List<string> ids)
        {
            Form frm = CallForm(ids);
            if (frm == null) return;
            frm.FormClosed += (sender, e) => Reload();
            if (MdiParent == null || Modal) frm.ShowDialog();
            else
            {
                frm.MdiParent = MdiParent;
                frm.Show();
            }
        }

        void DeleteSelected()
        {
            if (DataGrid.SelectedRows.Count == 0 ||
                MessageBox.Show("Θέλετε να διαγράψετε την εγγραφή ;", "Διαγραφή !", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            string err = Delete(RowKeys(DataGrid.SelectedRows[0]));
            if (err.Length > 0) MessageBox.Show(err, "Σφάλμα !");
            Reload();
        }
    }
}
