/*
 * Edits the program's settings, each stored as the name of a FilPin record with a fixed id.
 * AddSetting creates one box per id, LoadData reads every id into its box, and UpdateBtn writes
 * every box back.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AccessControlClassLibrary.BusinessObjects;
using templates.Forms;
using templates.UserControls;

namespace DorlaRex.iForms
{
    /// <summary>
    /// The settings that the program reads, each a FilPin record read and saved by its id.
    /// </summary>
    public class optionsFrm : frmMaster
    {
        Dictionary<string, megaText> settings = new Dictionary<string, megaText>();

        public optionsFrm()
        {
            Name = "optionsFrm";
            Text = "Επιλογές";
            Page1.Text = "ρυθμίσεις";
            ClientSize = new System.Drawing.Size(500, 420);
            BO = "AccessControlClassLibrary.dll";
            EXE = Application.ExecutablePath;
            // Each Top-docked box added later sits above the earlier ones, so the form shows these
            // in reverse order, with xr001 first.
            AddSetting("xr010", "SMTP port");
            AddSetting("xr009", "eMail password");
            AddSetting("xr008", "SMTP server");
            AddSetting("xr007", "eMail αποστολής");
            AddSetting("xr005", "Tablet 2 (αρχείο ή URL)");
            AddSetting("xr004", "Tablet 1 (αρχείο ή URL)");
            AddSetting("xr001", "Εταιρεία");
            // Masks the password box; its text is still saved as typed.
            settings["xr009"].megaTextBox.PasswordChar = '*';
        }

        void AddSetting(string id, string label)
        {
            megaText t = new megaText { Name = "megaText_" + id, Text_Label = label, Dock = DockStyle.Top };
            settings[id] = t;
            Page1.Controls.Add(t);
        }

        public override void LoadData()
        {
            FilPin p = new FilPin();
            foreach (KeyValuePair<string, megaText> s in settings)
            {
                p.Read(s.Key);
                s.Value.megaTextBox.Text = p.Fields.name;
            }
        }

        public override void UpdateBtn()
        {
            string err = "";
            foreach (KeyValuePair<string, megaText> s in settings)
            {
                FilPin p = new FilPin();
                // Only Update is used, so the records are expected to exist already.
                p.Fields.id = s.Key;
                p.Fields.name = s.Value.megaTextBox.Text;
                // Every setting is tried even after one fails. The errors are joined, and the form
                // closes only when all of them are empty.
                err += p.Update();
            }
            if (err.Length == 0) Close();
            else MessageBox.Show(err, "Σφάλμα !");
        }
    }
}
