/*
 * Edits one record of a business object, with a detail grid of its absence records on a second
 * tab. The base form calls LoadDefaults and LoadData to fill the combos and fields, UpdateBtn to
 * save, ErrTrapping to report bad combo choices and CustomizeMenu to add the toolbar menus. The id
 * field is shared by all of these: the value "NEW" in any casing marks an unsaved record. Loading
 * and saving go through the dataclass object, and the detail grid's events load, add and delete
 * rows by the current text of the id box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AccessControlClassLibrary.BusinessObjects;
using templates.UserControls;
using alphaFrameWork;
using DorlaRex.CallForms;


namespace DorlaRex.MForms
{
    public partial class frmSynFl : templates.Forms.frmMaster
    {
        /// <summary>
        /// Record key; "NEW" in any casing means a record not yet stored.
        /// </summary>
        string id;
        /// <summary>
        /// Holds the loaded record; UpdateBtn copies edited values into its Fields before Insert or
        /// Update.
        /// </summary>
        AccessControlClassLibrary.BusinessObjects.SynFl dataclass = new AccessControlClassLibrary.BusinessObjects.SynFl();
        /// <summary>
        /// Reset by UpdateBtn and set by ErrTrapping, so a trapped error during the form read stops
        /// the save.
        /// </summary>
        bool ErrCtrl;

        public frmSynFl()
        {
            InitializeComponent();
            setFormsGlobals();
        }

        /// <summary>
        /// Stores the key that LoadData, UpdateBtn and CustomizeMenu test against "NEW".
        /// </summary>
        public frmSynFl(string id_)
        {
            InitializeComponent();
            id = id_;
            setFormsGlobals();
        }

        /// <summary>
        /// Fills the three combos from ReadZoom for each type; the designer binds them with
        /// ValueMember "id" and DisplayMember "Name".
        /// </summary>
        public override void LoadDefaults()
        {
            FilPin p = new FilPin("%");

            megaCombo_Department.DataSource = p.ReadZoom(FilPin.TypeOfPin.Department, 0);
            megaCombo_Store.DataSource = p.ReadZoom(FilPin.TypeOfPin.Store, 0);
            megaCombo_Position.DataSource = p.ReadZoom(FilPin.TypeOfPin.Position, 0);

        }

        public override void LoadData()
        {
            // A new record loads nothing and leaves every field at its designer default.
            if (id.ToUpper().Equals("NEW"))
                this.Text = "Επαφή - Νέα Εγγραφή !";
            else
            {
                string err = dataclass.Read(id);
                // A non-empty string from Read is an error: the menu is disabled and the fields
                // stay unfilled.
                if (err.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(err, "Προσοχή !");
                    menu.Enabled = false;
                    return;
                }
                this.Text = "Επαφή - " + dataclass.Fields.Name;
                // The base overload taking the Fields object fills the controls; the key box is
                // then disabled so a stored key cannot be edited.
                LoadData(dataclass.Fields);
                megaText_id.Enabled = false;
            }
        }

        public override void UpdateBtn()
        {
            // Cleared first so only an ErrTrapping call during this save can block it.
            ErrCtrl = false;

            // The base overload returns an object with the edited values; it is copied only when
            // no error was trapped.
            object a = UpdateBtn(dataclass.Fields);
            if (!ErrCtrl)
            {
                // Each property of the returned object is written to the Fields property of the
                // same name, so every such name must exist on Fields or GetProperty returns null
                // and SetValue throws.
                foreach (System.Reflection.PropertyInfo pr in a.GetType().GetProperties())
                    dataclass.Fields.GetType().GetProperty(pr.Name).SetValue(dataclass.Fields, pr.GetValue(a));
                //If the record DOES NOT exist -> create new
                //else -> update
                string err = "";
                // Insert runs when id is "new" in any casing, as in LoadData. Any other value
                // updates the stored record.
                if (id.ToUpper().Equals("NEW"))
                    err = dataclass.Insert();
                else
                    err = dataclass.Update();
                // An empty error string means the save succeeded.
                if (err.Length == 0)
                {
                    //set the inputbox with the new data
                    megaText_id.megaTextBox.Text = dataclass.Fields.id;
                    // After an insert, id takes the key held in Fields, so it is no longer "NEW".
                    id = megaText_id.megaTextBox.Text;
                    megaText_id.megaTextBox.Enabled = false;
                    // The saved key is passed to the global InputBoxText before the form closes.
                    Program.global.InputBoxText = id;
                    Close();
                }
                else //ILLEGAL UPDATE - INSERT, REPEAT ERRORS 
                    System.Windows.Forms.MessageBox.Show(err, "Σφάλμα !");
            }
        }

        /// <summary>
        /// Marks the save as failed and names the field in the message.
        /// </summary>
        public override void ErrTrapping(string err, string ctrl)
        {
            ErrCtrl = true;
            // A control other than the three combos leaves this empty, so the message ends with no
            // field name.
            string myctrl = "";
            //if the errors are in controls that 
            //a valid key has to be selected
            //must call ErrTrapping()
            if (ctrl.Equals(megaCombo_Department.Name))
                myctrl = megaCombo_Department.megaLabel.Text;
            else if (ctrl.Equals(megaCombo_Store.Name))
                myctrl = megaCombo_Store.megaLabel.Text;
            else if (ctrl.Equals(megaCombo_Position.Name))
                myctrl = megaCombo_Position.megaLabel.Text;
            System.Windows.Forms.MessageBox.Show("Πρέπει να επιλέξετε μια σωστή " + myctrl, "Προσοχή σφάλμα !");
        }

        /// <summary>
        /// Adds four drop-down buttons to the menu, in this order: actions, movements, views and
        /// settings.
        /// </summary>
        public override void CustomizeMenu()
        {
            /////////////////////////////////////////////////////////
            //          Send eMail
            /////////////////////////////////////////////////////////
            ToolStripMenuItem mnuSendeMail = new ToolStripMenuItem("Αποστολή eMail");
            mnuSendeMail.Click += (sender, e) =>
            {
                // Four settings are read by fixed keys and later passed to SendEmail as address,
                // password, server and port.
                AlphaFramework af = new AlphaFramework();
                FilPin p2 = new FilPin();
                p2.Read("xr007");
                string eMail = p2.Fields.name;
                p2.Read("xr008");
                string smtp = p2.Fields.name;
                p2.Read("xr009");
                string eMailpwd = p2.Fields.name;
                p2.Read("xr010");
                int smtpPort = 0;
                try
                {
                    // A port value that is empty or not a whole number falls back to 25; for
                    // example "587" gives 587, while "abc" gives 25.
                    smtpPort = int.Parse(p2.Fields.name);
                }
                catch
                {
                    smtpPort = 25;
                }
                // c stays 0 only if all five checks pass; each failed check appends its own line
                // to str1, so empty memo and email give a two-line message.
                int c = 0;
                string str1 = "";
                if (megaText_Memo.Text_Textbox.Length == 0)
                {
                    str1 = "Δεν έχετε γράψει κάτι στις σημειώσεις για να στείλω !\n";
                    c = -1;
                }
                if (megaText_eMail.Text_Textbox.Length == 0)
                {
                    str1 += "Η επαφή δεν έχει eMail !\n";
                    c = -1;
                }
                if (eMail.Length == 0)
                {
                    str1 += "Δεν έχει οριστεί eMail αποστολής !\n";
                    c = -1;
                }
                if (smtp.Length == 0)
                {
                    str1 += "Δεν έχει οριστεί outgoing server (smtp) !\n";
                    c = -1;
                }
                if (eMailpwd.Length == 0)
                {
                    str1 += "Δεν έχει οριστεί password για τον outgoing server (smtp) !\n";
                    c = -1;
                }
                if (c == 0)
                {
                    // Nothing is sent unless the user answers Yes to the preview showing the
                    // address and the memo text.
                    if (MessageBox.Show("Ένα αυτόματο email θα σταλεί στην διέυθυνση " + megaText_eMail.Text_Textbox + "\n\n" + megaText_Memo.Text_Textbox, "Αποστολή email !", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        if (af.SendEmail(megaText_eMail.Text_Textbox, "EvdaLia ZENVITOR email automation system !",
                            megaText_Memo.Text_Textbox, eMail, eMailpwd, smtp, smtpPort))
                            MessageBox.Show("Email sended !", "Αποστολή email !");
                        else
                            MessageBox.Show("Fail to send the eMail !", "Αποστολή email !");
                }
                else
                    MessageBox.Show(str1, "Αποστολή email !");
            };
            /////////////////////////////////////////////////////////
            //          Location
            /////////////////////////////////////////////////////////
            ToolStripMenuItem mnuLocation = new ToolStripMenuItem("Εντοπισμός στον χάρτη");
            mnuLocation.Click += (sender, e) =>
            {
                // Three single-entry lists, aligned by index 0, give the map one marker built from
                // the current id, name and address boxes.
                List<string> marker_id = new List<string>();
                List<string> marker_name = new List<string>();
                List<string> marker_place = new List<string>();
                marker_id.Add(megaText_id.Text_Textbox);
                marker_name.Add(megaText_Name.Text_Textbox);
                marker_place.Add(megaText_Address.Text_Textbox);
                Form frm = new iForms.frmMap(marker_id, marker_name, marker_place);
                // The map opens as an MDI child of the form that contains this one, not of this
                // form.
                frm.MdiParent = this.ParentForm;
                frm.Text = megaText_Name.Text_Textbox;
                frm.Show();
            };
            /////////////////////////////////////////////////////////
            //          documents
            /////////////////////////////////////////////////////////
            ToolStripMenuItem mnuDocuments = new ToolStripMenuItem("Έγγραφα");
            mnuDocuments.Click += (sender, e) =>
            {
                // The check runs at click time, so it uses the id value current when the item is
                // clicked.
                if (id.ToUpper().Equals("NEW")) MessageBox.Show("Πρέπει πρώτα να καταχωρήσετε την εγγραφή και μετά να διαχειριστείτε τα έγγραφα !", "Προσοχή !");
                else
                {
                    frmDocs fd = new frmDocs(megaText_id.Text_Textbox, megaText_Name.Text_Textbox);
                    fd.ShowDialog();
                }
            };
            /////////////////////////////////////////////////////////
            //          ACTION
            /////////////////////////////////////////////////////////
            ToolStripDropDownButton mnuActions = new ToolStripDropDownButton("Ενέργειες");
            mnuActions.DropDownItems.AddRange(new ToolStripItem[] { mnuSendeMail,mnuLocation, mnuDocuments });
            menu.Items.AddRange(new ToolStripItem[] { mnuActions });

            /////////////////////////////////////////////////////////
            //          Κινήσεις
            /////////////////////////////////////////////////////////
            ToolStripMenuItem mnuEisodou = new ToolStripMenuItem("Είσοδος νέου χρόνου");
            mnuEisodou.Click += (sender, e) =>
            {
                // The new form receives "new" and the text now in the key box.
                Form frm = new frmXorFl("new", megaText_id.megaTextBox.Text);
                frm.MdiParent = this.ParentForm;
                frm.Show();
            };
            ToolStripMenuItem mnuApousia = new ToolStripMenuItem("Είσοδος νέας απουσίας κ άδειας");
            mnuApousia.Click += (sender, e) =>
            {
                Form frm = new frmAbsences("new", megaText_id.megaTextBox.Text);
                frm.MdiParent = this.ParentForm;
                frm.Show();
            };
            ToolStripDropDownButton mnuKinisi = new ToolStripDropDownButton("Κινήσεις");
            mnuKinisi.DropDownItems.AddRange(new ToolStripItem[] { mnuEisodou, mnuApousia });
            menu.Items.AddRange(new ToolStripItem[] { mnuKinisi });

            // Movements need a stored key, so the whole drop-down is disabled while the record is
            // new; the check runs once, when the menu is built.
            if (id.ToUpper().Equals("NEW"))
                mnuKinisi.Enabled = false;

            /////////////////////////////////////////////////////////
            //          Παρουσιάσεις
            /////////////////////////////////////////////////////////
            ToolStripMenuItem mnuXorois = new ToolStripMenuItem("Χρόνοι, Εισόδων κ Εξόδων");
            mnuXorois.Click += (sender, e) =>
            {
                // Opens the list of time records filtered by the current key text.
                Form frm = new CallXorFrm(megaText_id.megaTextBox.Text);
                frm.MdiParent = this.ParentForm;
                frm.Show();
            };
            ToolStripMenuItem mnuAbsences = new ToolStripMenuItem("Απουσίες κ Άδειες");
            mnuAbsences.Click += (sender, e) =>
            {
                // Opens the list of absences filtered by the current key text.
                Form frm = new CallAbsences(megaText_id.megaTextBox.Text);
                frm.MdiParent = this.ParentForm;
                frm.Show();
            };
            ToolStripDropDownButton mnuPariousiaseis = new ToolStripDropDownButton("Παρουσιάσεις");
            mnuPariousiaseis.DropDownItems.AddRange(new ToolStripItem[] { mnuXorois,mnuAbsences });

            // Disabled for a new record for the same reason as the movements menu.
            if (id.ToUpper().Equals("NEW"))
                mnuPariousiaseis.Enabled = false;

            menu.Items.AddRange(new ToolStripItem[] { mnuPariousiaseis });
            /////////////////////////////////////////////////////////
            //          θέσεις - τμήματα - καταστήματα
            /////////////////////////////////////////////////////////
            ToolStripMenuItem mnuPosition = new ToolStripMenuItem("Θέσεις");
            mnuPosition.Click += (sender, e) =>
            {
                // Each settings item edits one list type and then reloads the matching combo.
                CallfrmPinFl(FilPin.TypeOfPin.Position, megaCombo_Position.megaComboBox);
            };
            ToolStripMenuItem mnuDepartment = new ToolStripMenuItem("Τμήματα");
            mnuDepartment.Click += (sender, e) =>
            {
                CallfrmPinFl(FilPin.TypeOfPin.Department, megaCombo_Department.megaComboBox);
            };
            ToolStripMenuItem mnuStore = new ToolStripMenuItem("Καταστήματα");
            mnuStore.Click += (sender, e) =>
            {
                CallfrmPinFl(FilPin.TypeOfPin.Store, megaCombo_Store.megaComboBox);
            };

            ToolStripDropDownButton menurythmiseis = new ToolStripDropDownButton("Ρυθμίσεις");
            menurythmiseis.DropDownItems.AddRange(new ToolStripItem[] { mnuStore, mnuDepartment, mnuPosition });
            menu.Items.AddRange(new ToolStripItem[] { menurythmiseis });
        }

        /// <summary>
        /// Lets the user edit the list of one type, then refills the combo and reselects the value
        /// it held before.
        /// </summary>
        private void CallfrmPinFl(FilPin.TypeOfPin MyType, ComboBox MyCombo)
        {
            string value = "";
            try
            {
                // SelectedValue is null when nothing is selected, so ToString throws and the catch
                // stores an empty string.
                value = MyCombo.SelectedValue.ToString();
            }
            catch
            {
                value = "";
            }

            CallPinFrm frm = new CallPinFrm(MyType);
            // Modal, so the reload below runs only after the dialog closes and sees its changes.
            frm.ShowDialog();
            FilPin p = new FilPin("%");
            // The list is read again because the dialog may have added, renamed or removed items.
            MyCombo.DataSource = p.ReadZoom(MyType, 0);
            AlphaFramework af = new AlphaFramework();
            // Restores the selection saved before the dialog.
            af.setSI_Combos(MyCombo, value);
            
        }

        private void setFormsGlobals()
        {
            // Name is part of the grid customisation key built in megaDetail_adeies_LoadData, so
            // it must be set before that runs.
            this.Name = "frmSynFl";
            // BO and EXE are set for the base form, which this class does not read.
            BO = "AccessControlClassLibrary.dll";
            EXE = System.Windows.Forms.Application.ExecutablePath;
        }

        private void megaDetail_adeies_LoadData(object sender, EventArgs e)
        {
            AlphaFramework af2 = new AlphaFramework();
            // fill the grid
            List<object> columns = new List<object>();
            // Eight columns in all: one plain, two date columns and five plain, one for each of
            // the eight headers and customs.
            columns.Add(new DataGridViewTextBoxColumn());
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            // The second and third columns, fdt and ldt, show day name, date and time, centred.
            col1.DefaultCellStyle.Format = "ddd dd/MM/yyyy HH:mm";
            col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columns.Add(col1);
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.DefaultCellStyle.Format = "ddd dd/MM/yyyy HH:mm";
            col2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columns.Add(col2);
            for (int i = 0; i < 5; i++)
            {
                columns.Add(new DataGridViewTextBoxColumn());
            }

            List<string> headers = new List<string>() { "id", "fdt", "ldt", "SynId", "SynDescription", "FilId", "FilDescription", "Description" };
            // Each entry sets the matching header's column: "Visible=False" hides it, other text
            // becomes its caption.
            List<string> customs = new List<string>() { "Visible=False", "από ημερομηνία", "εως ημερομηνία", "Visible=False", "Visible=False", "Visible=False", "τύπος", "σχόλια" };

            // The defaults are passed with a key of form name and grid name, and the returned list
            // is used for binding.
            customs = new AlphaFramework().customizationforGrid(customs, this.Name + "_" + megaDetail_adeies.Name);

            // Rows come from Absences for the current key text, read under the same key used for
            // the customisations.
            af2.Bind(megaDetail_adeies.megaGridView, new Absences(megaText_id.megaTextBox.Text).ReadZoom(this.Name + "_" + megaDetail_adeies.Name), columns, headers, customs);
            // DeleteRecord reads PrimaryFields[0], so the "id" column must be the first entry
            // added here.
            megaDetail_adeies.PrimaryFields.Add("id");
        }

        private void megaDetail_adeies_NewRecord(object sender, EventArgs e)
        {
            // Modal, so the grid refresh runs only after the absence form closes.
            Form frm = new frmAbsences("new", megaText_id.megaTextBox.Text);
            frm.ShowDialog();
            megaDetail_adeies.RefreshData();
        }

        private void megaDetail_adeies_DeleteRecord(object sender, EventArgs e)
        {
            // Each selected row is deleted by the value in its primary field column, and the grid
            // is refreshed once after the loop.
            foreach (DataGridViewRow row in megaDetail_adeies.megaGridView.SelectedRows)
                new Absences().Delete(row.Cells[megaDetail_adeies.PrimaryFields[0]].Value.ToString());
            megaDetail_adeies.RefreshData();
        }
    }
}
