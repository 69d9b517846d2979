/*
 * Edits one FilPin record's id and name inside the frmMaster frame. LoadData fills the boxes, or
 * shows a new Guid for "new", and UpdateBtn copies the boxes back into dataclass.Fields and then
 * inserts or updates. The list type from the constructor titles the form and is stamped on new
 * records.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using AccessControlClassLibrary.BusinessObjects;
using templates.Forms;

namespace DorlaRex.MForms
{
    /// <summary>
    /// Edit form for one FilPin record of a list: its name. A new record gets a new key and the
    /// type of the list it was opened from.
    /// </summary>
    public class frmPinFl : frmMaster
    {
        string id;
        FilPin.TypeOfPin type;
        FilPin dataclass = new FilPin();
        templates.UserControls.megaText megaText_id = new templates.UserControls.megaText();
        templates.UserControls.megaText megaText_name = new templates.UserControls.megaText();

        public frmPinFl(string id_, FilPin.TypeOfPin type_)
        {
            id = id_;
            type = type_;
            megaText_id.Name = "megaText_id";
            megaText_id.datafield = "id";
            megaText_id.Text_Label = "κωδικός";
            // The key is shown but never typed in; for a new record LoadData fills it.
            megaText_id.Enabled = false;
            megaText_id.Dock = DockStyle.Top;
            megaText_name.Name = "megaText_name";
            megaText_name.datafield = "name";
            megaText_name.Text_Label = "περιγραφή";
            megaText_name.Text_MaxLength = 100;
            megaText_name.Dock = DockStyle.Top;
            Page1.Text = "στοιχεία εγγραφής";
            // Both controls dock to the top, and the later one in the collection docks first, so
            // the id box sits above the name.
            Page1.Controls.AddRange(new Control[] { megaText_name, megaText_id });
            ClientSize = new System.Drawing.Size(400, 150);
            Name = "frmPinFl";
            BO = "AccessControlClassLibrary.dll";
            EXE = Application.ExecutablePath;
        }

        public override void LoadData()
        {
            if (id.Equals("new"))
            {
                this.Text = type + " - Νέα Εγγραφή !";
                megaText_id.megaTextBox.Text = Guid.NewGuid().ToString();
            }
            else
            {
                string ret = dataclass.Read(id);
                // A failed Read shows its error and disables menu, and the form stays open.
                if (ret.Length > 0)
                {
                    MessageBox.Show(ret, "Προσοχή !");
                    menu.Enabled = false;
                }
                else
                {
                    this.Text = type + " - " + dataclass.Fields.name;
                    base.LoadData(dataclass.Fields);
                }
            }
        }

        public override void UpdateBtn()
        {
            object f = base.UpdateBtn(dataclass.Fields);
            // Copies each property of the returned object onto Fields by name, so every such name
            // must exist on the Fields type.
            foreach (PropertyInfo o in f.GetType().GetProperties())
                dataclass.Fields.GetType().GetProperty(o.Name).SetValue(dataclass.Fields, o.GetValue(f));
            string update;
            if (id.Equals("new"))
            {
                // Only a new record takes the list's type; an edit keeps the type it was read
                // with.
                dataclass.Fields.type = type;
                update = dataclass.Insert();
            }
            else
                update = dataclass.Update();
            // The form closes only on success; on an error it stays open with the entered values.
            if (update.Length == 0)
                Close();
            else
                MessageBox.Show(update, "Σφάλμα !");
        }
    }
}
