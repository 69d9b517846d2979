/*
 * Keeps one contact's documents as plain files in a folder named after its id and shows their
 * names in a list. Add, delete and open all work on that folder by file name, and every change
 * reloads the list from disk.
 */
using System.IO;
using System.Windows.Forms;

namespace DorlaRex.MForms
{
    /// <summary>
    /// The documents of one contact, kept as files under app_data\docs\id: add (copied in),
    /// delete and open through Explorer.
    /// </summary>
    public class frmDocs : Form
    {
        string folder;
        public ListBox listDocs = new ListBox { Dock = DockStyle.Fill };
        ToolStrip menu = new ToolStrip();

        public frmDocs(string id, string name)
        {
            // The path is relative, so it resolves against the process's current directory.
            folder = Path.Combine("app_data", "docs", id);
            Text = "Έγγραφα - " + name;
            ClientSize = new System.Drawing.Size(500, 300);
            menu.Items.Add("Προσθήκη", null, (sender, e) =>
            {
                OpenFileDialog dialog = new OpenFileDialog();
                if (dialog.ShowDialog() == DialogResult.OK) AddDocument(dialog.FileName);
            });
            menu.Items.Add("Διαγραφή", null, (sender, e) =>
            {
                if (listDocs.SelectedItem != null &&
                    MessageBox.Show("Θέλετε να διαγράψετε το έγγραφο " + listDocs.SelectedItem + " ;", "Διαγραφή !", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    File.Delete(Path.Combine(folder, listDocs.SelectedItem.ToString()));
                    ReadDocs();
                }
            });
            menu.Items.Add("Άνοιγμα", null, (sender, e) => OpenDocument());
            listDocs.DoubleClick += (sender, e) => OpenDocument();
            Controls.Add(listDocs);
            // The Fill list is added before the Top menu, so the menu keeps its strip and the list
            // fills the rest.
            Controls.Add(menu);
            ReadDocs();
        }

        /// <summary>Copies the file into the contact's folder.</summary>
        public void AddDocument(string file)
        {
            // Does nothing when the folder already exists; it is needed for a contact's first
            // document.
            Directory.CreateDirectory(folder);
            // A file with the same name is overwritten.
            File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            ReadDocs();
        }

        void OpenDocument()
        {
            // The path is made absolute because the folder is relative; Explorer opens the file
            // with its associated program.
            if (listDocs.SelectedItem != null)
                System.Diagnostics.Process.Start("explorer.exe", Path.GetFullPath(Path.Combine(folder, listDocs.SelectedItem.ToString())));
        }

        void ReadDocs()
        {
            listDocs.Items.Clear();
            // No folder yet means no documents, not an error.
            if (Directory.Exists(folder))
                foreach (string f in Directory.GetFiles(folder))
                    listDocs.Items.Add(Path.GetFileName(f));
        }
    }
}
