/*
 * Edits one absence record. The constructors store the record key and an optional contact id. The
 * overridden hooks then fill the type list and date formats, load or seed the record, add a
 * settings menu and save. The save copies the control values into dataclass.Fields and then
 * inserts or updates depending on whether the key is "NEW". The contact finder's text-changed
 * handler keeps the shown contact name in step with the entered contact id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using templates.UserControls;
using AccessControlClassLibrary.BusinessObjects;
using alphaFrameWork;

namespace DorlaRex.MForms
{
    public partial class frmAbsences : templates.Forms.frmMaster
    {
        /// <summary>
        /// Either "NEW" in any letter case, for a new record, or the key passed to dataclass.Read;
        /// LoadData and UpdateBtn both branch on it.
        /// </summary>
        string id;
        /// <summary>
        /// Contact id used to pre-fill the contact finder, only for new records; an empty string
        /// means none.
        /// </summary>
        string idSyn = "";
        /// <summary>
        /// Reused by the contact text-changed handler for every name lookup.
        /// </summary>
        SynFl s = new SynFl();
        Absences dataclass = new Absences();
        public frmAbsences()
        {
            InitializeComponent();
            setFormsGlobals();
        }

        public frmAbsences(string id_)
        {
            InitializeComponent();
            id = id_;
            setFormsGlobals();
        }
        /// <summary>
        /// Opens a record already tied to a contact, as when an absence is created from a contact.
        /// </summary>
        public frmAbsences(string id_, string _idSyn)
        {
            InitializeComponent();
            id = id_;
            idSyn = _idSyn;
            setFormsGlobals();
        }
        /// <summary>
        /// Runs on every change of the contact id text, including the one LoadData makes, so the
        /// name display always reflects the current key.
        /// </summary>
        private void megaFind_SynId_megaTextBox_textChanged(object sender, EventArgs e)
        {
            s.Read(megaFind_SynId.megaTextBox.Text);
            megaFind_SynId.megaDisplay.Text = s.Fields.Name;
        }

        /// <summary>
        /// The id box is read-only because its value is either a generated GUID or the loaded key.
        /// </summary>
        public override void LoadDefaults()
        {
            FilPin d = new FilPin("%");
            megaCombo_FilId.DataSource = d.ReadZoom(FilPin.TypeOfPin.absencestypes, 0);

            megaDate_fdt.megaDateBox.Format = DateTimePickerFormat.Custom;
            // CustomizeMenu compares against this exact string, so both must stay identical for
            // the date/time toggle to work.
            megaDate_fdt.megaDateBox.CustomFormat = "dd/MM/yyy";

            megaDate_ldt.megaDateBox.Format = DateTimePickerFormat.Custom;
            megaDate_ldt.megaDateBox.CustomFormat = "dd/MM/yyy";

            megaFind_SynId.CallForm = new CallForms.CallSynFrm(true);
            megaText_id.megaTextBox.ReadOnly = true;
        }

        public override void LoadData()
        {
            // A new record gets a fresh GUID and covers the whole current day, e.g. today 00:00:01
            // to today 23:59:59.
            if (id.ToUpper().Equals("NEW"))
            {
                this.Text = "Απουσίες κ Άδειες - Νέα Εγγραφή !";
                megaText_id.megaTextBox.Text = Guid.NewGuid().ToString();
                megaDate_fdt.megaDateBox.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 1);
                megaDate_ldt.megaDateBox.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                megaText_Description.megaTextBox.Text = "";
                if (idSyn.Length > 0) megaFind_SynId.megaTextBox.Text = idSyn;
            }
            else
            {
                // Read returns an error text, empty on success; on failure the menu is disabled so
                // nothing can be saved.
                string err = dataclass.Read(id);
                if (err.Length > 0)
                {
                    MessageBox.Show(err, "Προσοχή !");
                    menu.Enabled = false;
                }
                else
                {
                    this.Text = "Απουσίες κ Άδειες - " + dataclass.Fields.SynId.Name;
                    LoadData(dataclass.Fields);
                }
            }
        }

        public override void UpdateBtn()
        {
            // Every public property of the returned object is copied onto dataclass.Fields by
            // name, so Fields must have a property of each such name.
            var fr = UpdateBtn(dataclass.Fields);
            //Copy data from fr -> class
            foreach (var prop in fr.GetType().GetProperties())
            {
                dataclass.Fields.GetType().GetProperty(prop.Name).SetValue(dataclass.Fields, prop.GetValue(fr));
            }

            //save
            string res = "";
            // An empty result means success and closes the form; otherwise the message is shown
            // and the form stays open for correction.
            if (id.ToUpper().Equals("NEW")) res = dataclass.Insert();
            else res = dataclass.Update();
            if (res.Length == 0) base.Close();
            else MessageBox.Show(res, "Σφάλμα !");
        }



        public override void CustomizeMenu()
        {
            ToolStripMenuItem mnuType = new ToolStripMenuItem("Τύπος");
            mnuType.Click += (sender, e) =>
            {
                CallfrmPinFl(FilPin.TypeOfPin.absencestypes, megaCombo_FilId.megaComboBox);
            };
            ToolStripMenuItem mnuDatesWithHours = new ToolStripMenuItem("Ημερομηνίες με ώρες");
            mnuDatesWithHours.Click += (sender, e) =>
            {
                // Toggles both date pickers together between date-only and date-with-time display,
                // with the check mark tracking the state.
                if (megaDate_fdt.megaDateBox.CustomFormat.Equals("dd/MM/yyy"))
                {
                    megaDate_fdt.megaDateBox.CustomFormat = "dd/MM/yyy HH:mm:ss";
                    megaDate_ldt.megaDateBox.CustomFormat = "dd/MM/yyy HH:mm:ss";
                    mnuDatesWithHours.Checked = true;
                }
                else
                {
                    megaDate_fdt.megaDateBox.CustomFormat = "dd/MM/yyy";
                    megaDate_ldt.megaDateBox.CustomFormat = "dd/MM/yyy";
                    mnuDatesWithHours.Checked = false;
                }
            };

            ToolStripDropDownButton menuSettings = new ToolStripDropDownButton("Ρυθμίσεις");
            menuSettings.DropDownItems.AddRange(new ToolStripItem[] { mnuType, mnuDatesWithHours });
            this.menu.Items.AddRange(new ToolStripItem[] { menuSettings });
        }

        public override void ErrTrapping(string err, string ctrl)
        {
            string MyLabel = "";
            // Only the type combo gives a label; any other control yields an empty message text.
            if (ctrl.Equals(megaCombo_FilId.Name)) MyLabel = megaCombo_FilId.megaLabel.Text;
            MessageBox.Show(MyLabel, "Πρέπει να επιλέξετε σωστή τιμή !");
        }
        /// <summary>
        /// Keeps the current selection, falling back to empty when none, opens the type editor
        /// modally, then reloads the list and reselects the kept value.
        /// </summary>
        private void CallfrmPinFl(FilPin.TypeOfPin MyType, ComboBox MyCombo)
        {
            string sValue = "";
            try
            {
                sValue = MyCombo.SelectedValue.ToString();
            }
            catch { sValue = ""; }
            CallForms.CallPinFrm f1 = new CallForms.CallPinFrm(MyType);
            f1.ShowDialog();
            MyCombo.DataSource = new FilPin("%").ReadZoom(MyType, 0);
            new AlphaFramework().setSI_Combos(MyCombo, sValue);
        }

        /// <summary>
        /// Shared by all constructors to set the form name and the BO and EXE values on the base
        /// form.
        /// </summary>
        private void setFormsGlobals()
        {
            this.Name = "frmAbsences";
            BO = "AccessControlClassLibrary.dll";
            EXE = Application.ExecutablePath;
        }

    }
}
