/*
 * Edits one record made of a code, start and end times, start and end delays in minutes, comments,
 * and a choice from the Dates list. The constructor stores the record id and sets the base form's
 * Name, BO and EXE. LoadDefaults fills the combo and turns both date pickers into time-only
 * spinners. LoadData either seeds a new record or reads one through WorH and hands its Fields to
 * the base form. UpdateBtn takes the edited values back from the base form, copies them onto the
 * same Fields object, inserts or updates, and closes on success; it shares the ErrCtrl flag with
 * ErrTrapping so a reported validation error stops the save.
 */
using System;
using System.Windows.Forms;
using AccessControlClassLibrary.BusinessObjects;
using System.Reflection;
using templates.Forms;

namespace DorlaRex.MForms
{
    public class frmWorH : frmMaster
    {
        /// <summary>
        /// "NEW" in any casing marks a record not yet saved; any other value is the key read in
        /// LoadData. A successful save replaces it with the stored id.
        /// </summary>
        string id;
        /// <summary>
        /// Cleared at the start of UpdateBtn and set by ErrTrapping; while it is true the edited
        /// values are not saved.
        /// </summary>
        bool ErrCtrl;		// Error Control

        System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        templates.UserControls.megaText megaText_id;
        templates.UserControls.megaDate megaDate_dts;
        templates.UserControls.megaDate megaDate_dte;
        templates.UserControls.megaText megaText_sDelay;
        templates.UserControls.megaText megaText_eDelay;
        templates.UserControls.megaText megaText_Sxolia;
        templates.UserControls.megaCombo megaCombo_Dates;

        #region ".. Construction / Destruction .."

        /// <summary>
        /// Initializes a new instance of the <see cref="frmWorH"/> class.
        /// </summary>
        /// <param name="_id">The _id.</param>
        public frmWorH(string _id)
        {
            InitializeComponent();
            id = _id;
            setFormsGlobals();
        }

        /// <summary>
        /// Holds the record that LoadData reads and UpdateBtn writes; its Fields object is what the
        /// base form loads from and returns edits for.
        /// </summary>
        WorH dataclass = new WorH();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Loads the defaults.
        /// </summary>
        public override void LoadDefaults()
        {
            // Fills the combo from FilPin's Dates list; CallfrmPinFl reloads it the same way after
            // its dialog closes.
            FilPin pin = new FilPin("%");
            megaCombo_Dates.DataSource = pin.ReadZoom(FilPin.TypeOfPin.Dates, 0);


            // With the HH:mm custom format and ShowUpDown, the picker edits only the time; the
            // date part stays whatever Value already holds.
            megaDate_dts.megaDateBox.Format = DateTimePickerFormat.Custom;
            megaDate_dts.megaDateBox.CustomFormat = "HH:mm";
            megaDate_dts.megaDateBox.ShowUpDown = true;

            megaDate_dte.megaDateBox.Format = DateTimePickerFormat.Custom;
            megaDate_dte.megaDateBox.CustomFormat = "HH:mm";
            megaDate_dte.megaDateBox.ShowUpDown = true;

        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        public override void LoadData()
        {
            // The "new" check ignores case here and in UpdateBtn, so "NEW" loads and saves as a
            // new record.
            if (id.ToUpper().Equals("NEW"))
            {
                this.Text = "Ωράριο - Νέα Εγγραφή !";
                megaText_id.megaTextBox.Text = Guid.NewGuid().ToString();
                // New records default to 07:30 and 15:30 on today's date, with 15-minute delays
                // and a fresh GUID as their code.
                megaDate_dts.megaDateBox.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 7, 30, 0);
                megaDate_dte.megaDateBox.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 15, 30, 0);
                megaText_sDelay.megaTextBox.Text = "15";
                megaText_eDelay.megaTextBox.Text = "15";


            }
            else
            {
                // Read returns an empty string on success; any other text is shown as a warning,
                // and the menu is disabled while the form stays open.
                string ret = dataclass.Read(id);
                if (ret.Length > 0)
                {
                    MessageBox.Show(ret, "Προσοχή !");
                    menu.Enabled = false;
                }
                else
                {
                    this.Text = "Ωράριο - " + dataclass.Fields.id;
                    base.LoadData(dataclass.Fields);
                    
                }
            }
        }


        /// <summary>
        /// Updates this instance.
        /// </summary>
        public override void UpdateBtn()
        {
            // Reset first so that only an error reported during this base.UpdateBtn call blocks
            // the save.
            ErrCtrl = false;
            object f = base.UpdateBtn(dataclass.Fields);
            if (!ErrCtrl)
            {
                // Copies each public property of the returned object by name onto
                // dataclass.Fields, so every such name must also exist on Fields.
                foreach (PropertyInfo o in f.GetType().GetProperties())
                {
                    dataclass.Fields.GetType().GetProperty(o.Name).SetValue(dataclass.Fields, o.GetValue(f));
                }


                string update;
                if (id.ToUpper().Equals("NEW"))
                    update = dataclass.Insert();
                else
                    update = dataclass.Update();

                // An empty result means success: the stored id is shown, the code box is locked,
                // the id is left in Program.global.InputBoxText, and the form closes.
                if (update.Length == 0)
                {
                    megaText_id.megaTextBox.Text = dataclass.Fields.id;
                    id = megaText_id.megaTextBox.Text;
                    megaText_id.megaTextBox.Enabled = false;
                    Program.global.InputBoxText = id;



                    Close();
                }
                else
                    MessageBox.Show(update, "Σφάλμα !");

            }

        }
        #endregion

        #region ".. Dependencies .."


        /// <summary>
        /// Customizes the menu.
        /// </summary>
        public override void CustomizeMenu()
        {
            // Adds a settings drop-down whose single item opens the Dates editor for the combo.
            ToolStripMenuItem mnuDates = new ToolStripMenuItem("Τμήματα");
            mnuDates.Click += (sender, e) =>
            {
                CallfrmPinFl(FilPin.TypeOfPin.Dates, megaCombo_Dates.megaComboBox);
            };
            ToolStripDropDownButton menuSettings = new ToolStripDropDownButton("Ρυθμίσεις");
            menuSettings.DropDownItems.AddRange(new ToolStripItem[] { mnuDates });
            menu.Items.AddRange(new ToolStripItem[] { menuSettings });
        }

        #endregion



        #region ".. Aux / Extra Functions .."

        /// <summary>
        /// Calls the FRM pin fl.
        /// </summary>
        /// <param name="MyType">Type of my.</param>
        /// <param name="MyCombo">My combo.</param>
        void CallfrmPinFl(FilPin.TypeOfPin MyType, ComboBox MyCombo)
        {
            // SelectedValue is null when nothing is selected; calling ToString on it throws, and
            // the catch turns that into an empty id.
            string ComboID = "";
            try
            {
                ComboID = MyCombo.SelectedValue.ToString();
            }
            catch
            {
                ComboID = "";

            }
            CallForms.CallPinFrm frm = new CallForms.CallPinFrm(MyType);
            frm.ShowDialog();
            // After the modal dialog closes, the list is re-read and setSI_Combos is given the id
            // that was selected before.
            FilPin pin = new FilPin("%");
            MyCombo.DataSource = pin.ReadZoom(MyType, 0);
            new alphaFrameWork.AlphaFramework().setSI_Combos(MyCombo, ComboID);
        }

        /// <summary>
        /// Sets the forms globals.
        /// </summary>
        void setFormsGlobals()
        {
            // Sets the base form's Name, BO and EXE; the constructor runs this after
            // InitializeComponent.
            this.Name = "frmWorH";
            BO = "AccessControlClassLibrary.dll";
            EXE = System.Windows.Forms.Application.ExecutablePath;
        }

        /// <summary>
        /// Handles a validation error on a control.
        /// </summary>
        /// <param name="err">The error.</param>
        /// <param name="ctrl">The control name.</param>
        public override void ErrTrapping(string err, string ctrl)
        {
            // Setting the flag makes UpdateBtn skip the save. Only the Dates combo adds its label
            // to the message; any other control gives an empty label.
            ErrCtrl = true;
            string label = "";
            if (ctrl.Equals(megaCombo_Dates.Name))
                label = megaCombo_Dates.megaLabel.Text;
            MessageBox.Show("Πρέπει να επιλέξετε σωστό " + label, "Προσοχή σφάλμα !");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit Dispose, then lets the base
            // form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 180-pixel top row holding a 3-by-2 grid of 55-pixel rows (code and Dates combo,
        /// start and end time, start and end delay) above the comments box; LoadData replaces the
        /// designer times for new records.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.megaText_id = new templates.UserControls.megaText();
            this.megaDate_dts = new templates.UserControls.megaDate();
            this.megaDate_dte = new templates.UserControls.megaDate();
            this.megaText_sDelay = new templates.UserControls.megaText();
            this.megaText_eDelay = new templates.UserControls.megaText();
            this.megaText_Sxolia = new templates.UserControls.megaText();
            this.megaCombo_Dates = new templates.UserControls.megaCombo();
            this.tabControl1.SuspendLayout();
            this.Page1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(716, 380);
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.tableLayoutPanel1);
            this.Page1.Size = new System.Drawing.Size(708, 354);
            this.Page1.Text = "στοιχεία εγγραφής";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.megaText_Sxolia, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(702, 348);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.megaText_id, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.megaDate_dts, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.megaDate_dte, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.megaText_sDelay, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.megaText_eDelay, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.megaCombo_Dates, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(696, 174);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // megaText_id
            // 
            this.megaText_id.AutoSize = true;
            this.megaText_id.datafield = "id";
            this.megaText_id.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_id.Location = new System.Drawing.Point(3, 3);
            this.megaText_id.Name = "megaText_id";
            this.megaText_id.Size = new System.Drawing.Size(342, 46);
            this.megaText_id.TabIndex = 0;
            this.megaText_id.Text_Default = null;
            this.megaText_id.Text_Height = 20;
            this.megaText_id.Text_IsNumber = false;
            this.megaText_id.Text_Label = "Κωδικός";
            this.megaText_id.Text_MaxLength = 32767;
            this.megaText_id.Text_Multiline = false;
            this.megaText_id.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_id.Text_Textbox = "";
            // 
            // megaDate_dts
            // 
            this.megaDate_dts.AutoSize = true;
            this.megaDate_dts.datafield = "dts";
            this.megaDate_dts.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaDate_dts.Location = new System.Drawing.Point(3, 58);
            this.megaDate_dts.Name = "megaDate_dts";
            this.megaDate_dts.Size = new System.Drawing.Size(342, 46);
            this.megaDate_dts.TabIndex = 2;
            this.megaDate_dts.Text_Datebox = new System.DateTime(2018, 2, 22, 21, 20, 9, 27);
            this.megaDate_dts.Text_Label = "Ώρα Προσέλευσης";
            // 
            // megaDate_dte
            // 
            this.megaDate_dte.AutoSize = true;
            this.megaDate_dte.datafield = "dte";
            this.megaDate_dte.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaDate_dte.Location = new System.Drawing.Point(351, 58);
            this.megaDate_dte.Name = "megaDate_dte";
            this.megaDate_dte.Size = new System.Drawing.Size(342, 46);
            this.megaDate_dte.TabIndex = 3;
            this.megaDate_dte.Text_Datebox = new System.DateTime(2018, 2, 22, 21, 20, 10, 777);
            this.megaDate_dte.Text_Label = "Ώρα Αποχώρησης";
            // 
            // megaText_sDelay
            // 
            this.megaText_sDelay.AutoSize = true;
            this.megaText_sDelay.datafield = "sDelay";
            this.megaText_sDelay.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_sDelay.Location = new System.Drawing.Point(3, 113);
            this.megaText_sDelay.Name = "megaText_sDelay";
            this.megaText_sDelay.Size = new System.Drawing.Size(342, 46);
            this.megaText_sDelay.TabIndex = 4;
            this.megaText_sDelay.Text_Default = null;
            this.megaText_sDelay.Text_Height = 20;
            this.megaText_sDelay.Text_IsNumber = true;
            this.megaText_sDelay.Text_Label = "Καθυστέρηση προσέλευσης σε λεπτά";
            this.megaText_sDelay.Text_MaxLength = 3;
            this.megaText_sDelay.Text_Multiline = false;
            this.megaText_sDelay.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_sDelay.Text_Textbox = "";
            // 
            // megaText_eDelay
            // 
            this.megaText_eDelay.AutoSize = true;
            this.megaText_eDelay.datafield = "eDelay";
            this.megaText_eDelay.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_eDelay.Location = new System.Drawing.Point(351, 113);
            this.megaText_eDelay.Name = "megaText_eDelay";
            this.megaText_eDelay.Size = new System.Drawing.Size(342, 46);
            this.megaText_eDelay.TabIndex = 5;
            this.megaText_eDelay.Text_Default = null;
            this.megaText_eDelay.Text_Height = 20;
            this.megaText_eDelay.Text_IsNumber = true;
            this.megaText_eDelay.Text_Label = "Καθυστέρηση αποχώρησης σε λεπτά";
            this.megaText_eDelay.Text_MaxLength = 3;
            this.megaText_eDelay.Text_Multiline = false;
            this.megaText_eDelay.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_eDelay.Text_Textbox = "";
            // 
            // megaText_Sxolia
            // 
            this.megaText_Sxolia.AutoSize = true;
            this.megaText_Sxolia.datafield = "Sxolia";
            this.megaText_Sxolia.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_Sxolia.Location = new System.Drawing.Point(3, 183);
            this.megaText_Sxolia.Name = "megaText_Sxolia";
            this.megaText_Sxolia.Size = new System.Drawing.Size(696, 156);
            this.megaText_Sxolia.TabIndex = 1;
            this.megaText_Sxolia.Text_Default = null;
            this.megaText_Sxolia.Text_Height = 130;
            this.megaText_Sxolia.Text_IsNumber = false;
            this.megaText_Sxolia.Text_Label = "Σχόλια";
            this.megaText_Sxolia.Text_MaxLength = 250;
            this.megaText_Sxolia.Text_Multiline = true;
            this.megaText_Sxolia.Text_ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.megaText_Sxolia.Text_Textbox = "";
            // 
            // megaCombo_Dates
            // 
            this.megaCombo_Dates.AutoSize = true;
            this.megaCombo_Dates.datafield = "Dates";
            this.megaCombo_Dates.DataSource = null;
            this.megaCombo_Dates.DisplayMember = "Name";
            this.megaCombo_Dates.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaCombo_Dates.Location = new System.Drawing.Point(351, 3);
            this.megaCombo_Dates.Name = "megaCombo_Dates";
            this.megaCombo_Dates.Size = new System.Drawing.Size(342, 47);
            this.megaCombo_Dates.TabIndex = 6;
            this.megaCombo_Dates.Text_Label = "Τμήμα";
            this.megaCombo_Dates.Text_Textbox = "";
            this.megaCombo_Dates.ValueMember = "id";
            // 
            // frmWorH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(716, 401);
            this.Name = "frmWorH";
            this.tabControl1.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
