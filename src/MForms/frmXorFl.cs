/*
 * Edits one time record made of a code, a contact chosen through a lookup box, a date and time,
 * and an In or Out direction. The constructors take no id, an id, or an id plus a contact id that
 * pre-fills the lookup for a new record. LoadData either seeds a new record or reads one through
 * XroFl and passes its Fields to the base form, then sets the radio buttons from the hidden InOut
 * text. The radio handlers write io.In or io.Out into that hidden box, so the direction is held in
 * a control like the other fields. UpdateBtn copies the base form's returned values onto Fields,
 * inserts or updates, and closes on success.
 */
using System;
using System.Windows.Forms;
using AccessControlClassLibrary.BusinessObjects;
using System.Reflection;
using templates.Forms;

namespace DorlaRex.MForms
{
    public class frmXorFl : frmMaster
    {
        string id;
        /// <summary>
        /// Contact id placed in the lookup when a new record opens; an empty string means none.
        /// </summary>
        private string idSyn = "";
        
        /// <summary>
        /// s looks up the contact name shown beside the lookup; io supplies the In and Out values
        /// stored as text in megaText_InOut.
        /// </summary>
        SynFl s = new SynFl();
        XroFl dataclass = new XroFl();
        InOut io = new InOut();
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        templates.UserControls.megaText megaText_id;
        templates.UserControls.megaFind megaFind_SynId;
        templates.UserControls.megaDate megaDate_dt;
        System.Windows.Forms.Panel panel1;
        templates.UserControls.megaText megaText_InOut;
        System.Windows.Forms.RadioButton radioButton_Out;
        System.Windows.Forms.RadioButton radioButton_In;
        private System.ComponentModel.IContainer components = null;

        #region ".. Construction / Destruction .."

        /// <summary>
        /// Initializes a new instance of the <see cref="frmXorFl"/> class.
        /// </summary>
        public frmXorFl()
        {
            InitializeComponent();
            setFormsGlobals();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmXorFl"/> class.
        /// </summary>
        /// <param name="id_">The id_.</param>
        public frmXorFl(string id_)
        {
            InitializeComponent();

            id = id_;
            setFormsGlobals();
        }

        /// <summary>
        /// Opens a record with a contact already chosen; idSyn is applied only when id is "NEW".
        /// </summary>
        public frmXorFl(string id_,string _idSyn)
        {
            InitializeComponent();
            id = id_;
            idSyn = _idSyn;
            setFormsGlobals();
        }
        /// <summary>
        /// Runs on every text change, including the one LoadData makes with idSyn: the text is read
        /// as a SynFl key and that record's Name is displayed.
        /// </summary>
        private void megaFind_SynId_megaTextBox_textChanged(object sender, EventArgs e)
        {
            s.Read(megaFind_SynId.megaTextBox.Text);
            megaFind_SynId.megaDisplay.Text = s.Fields.Name;

        }



        /// <summary>
        /// Loads the defaults.
        /// </summary>
        public override void LoadDefaults()
        {

            // "yyy" shows the year with at least three digits, so a year such as 2024 still
            // appears in full.
            megaDate_dt.megaDateBox.Format = DateTimePickerFormat.Custom;
            megaDate_dt.megaDateBox.CustomFormat = "dd/MM/yyy HH:mm:ss";
            megaFind_SynId.CallForm = new CallForms.CallSynFrm(true);

        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        public override void LoadData()
        {
            if (id.ToUpper().Equals("NEW"))
            {
                this.Text = "Χρόνος επαφής - Νέα Εγγραφή !";
                megaText_id.megaTextBox.Text = Guid.NewGuid().ToString();
                megaDate_dt.megaDateBox.Value = DateTime.Now;
                // The text is set directly as well as by checking radioButton_In, whose handler
                // writes the same value.
                megaText_InOut.megaTextBox.Text = io.In.ToString();
                radioButton_In.Checked = true;
                if (idSyn.Length>0)
                    megaFind_SynId.megaTextBox.Text = idSyn;


            }
            else
            {
                string ret = dataclass.Read(id);
                if (ret.Length > 0)
                {
                    MessageBox.Show(ret, "Προσοχή !");
                    menu.Enabled = false;
                }
                else
                {
                    // The title uses the Name of the contact linked to the record that was read.
                    this.Text = "Χρόνος - " + dataclass.Fields.SynFlid.Name;
                    base.LoadData(dataclass.Fields);
                    // Any stored text other than io.In's string checks radioButton_Out, whose
                    // handler then rewrites the text to io.Out.
                    if (megaText_InOut.megaTextBox.Text == io.In.ToString())
                        radioButton_In.Checked = true;
                    else
                        radioButton_Out.Checked = true;
                }
            }
        }


        /// <summary>
        /// Updates this instance.
        /// </summary>
        public override void UpdateBtn()
        {
            // This save has no error flag; each public property of the returned object is copied
            // by name onto Fields, so every such name must exist there.
            object f = base.UpdateBtn(dataclass.Fields);
            foreach (PropertyInfo o in f.GetType().GetProperties())
            {
                dataclass.Fields.GetType().GetProperty(o.Name).SetValue(dataclass.Fields, o.GetValue(f));
            }


            string update;
            // "new" in any casing inserts, as in LoadData.
            if (id.ToUpper().Equals("NEW"))
                update = dataclass.Insert();
            else
                update = dataclass.Update();

            // An empty result means success and closes the form; any other text is shown as an
            // error and the form stays open.
            if (update.Length == 0)
                Close();
            else
                MessageBox.Show(update, "Σφάλμα !");
        }
        #endregion

        #region ".. Dependencies .."


        /// <summary>
        /// Customizes the menu.
        /// </summary>
        public override void CustomizeMenu()
        {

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
            // Remembers the selected id (empty if nothing is selected, because
            // SelectedValue.ToString then throws), shows the list editor modally, re-reads the
            // list, and passes the old id to setSI_Combos.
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
            FilPin pin = new FilPin("%");
            MyCombo.DataSource = pin.ReadZoom(MyType, 0);
            new alphaFrameWork.AlphaFramework().setSI_Combos(MyCombo, ComboID);
        }

        /// <summary>
        /// Sets the forms globals.
        /// </summary>
        void setFormsGlobals()
        {
            // Sets the base form's Name, BO and EXE after InitializeComponent has run.
            this.Name = "frmXorFl";
            BO = "AccessControlClassLibrary.dll";
            EXE = System.Windows.Forms.Application.ExecutablePath;
        }
        #endregion
        /// <summary>
        /// Both handlers run on any Checked change of their button and keep the hidden InOut box in
        /// step with the radio choice.
        /// </summary>
        private void radioButton_Out_CheckedChanged(object sender, EventArgs e)
        {
            megaText_InOut.megaTextBox.Text = io.Out.ToString();
        }

        private void radioButton_In_CheckedChanged(object sender, EventArgs e)
        {

            megaText_InOut.megaTextBox.Text = io.In.ToString();
        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 2-by-2 grid: code and contact lookup, then the date-time and a panel holding
        /// the two radio buttons over the hidden, disabled InOut box; the code box starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.megaText_id = new templates.UserControls.megaText();
            this.megaFind_SynId = new templates.UserControls.megaFind();
            this.megaDate_dt = new templates.UserControls.megaDate();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_Out = new System.Windows.Forms.RadioButton();
            this.radioButton_In = new System.Windows.Forms.RadioButton();
            this.megaText_InOut = new templates.UserControls.megaText();
            this.tabControl1.SuspendLayout();
            this.Page1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(722, 193);
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.tableLayoutPanel1);
            this.Page1.Size = new System.Drawing.Size(714, 167);
            this.Page1.Text = "στοιχεία εγγραφής";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(708, 161);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.megaText_id, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.megaFind_SynId, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.megaDate_dt, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(702, 155);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // megaText_id
            // 
            this.megaText_id.AutoSize = true;
            this.megaText_id.datafield = "id";
            this.megaText_id.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_id.Enabled = false;
            this.megaText_id.Location = new System.Drawing.Point(3, 3);
            this.megaText_id.Name = "megaText_id";
            this.megaText_id.Size = new System.Drawing.Size(345, 46);
            this.megaText_id.TabIndex = 0;
            this.megaText_id.Text_Default = null;
            this.megaText_id.Text_Height = 20;
            this.megaText_id.Text_IsNumber = false;
            this.megaText_id.Text_Label = "κωδικός";
            this.megaText_id.Text_MaxLength = 60;
            this.megaText_id.Text_Multiline = false;
            this.megaText_id.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_id.Text_Textbox = "";
            // 
            // megaFind_SynId
            // 
            this.megaFind_SynId.CallForm = null;
            this.megaFind_SynId.datafield = "SynFlid";
            this.megaFind_SynId.DisplayMember = "Name";
            this.megaFind_SynId.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaFind_SynId.Location = new System.Drawing.Point(354, 3);
            this.megaFind_SynId.Name = "megaFind_SynId";
            this.megaFind_SynId.Size = new System.Drawing.Size(345, 46);
            this.megaFind_SynId.TabIndex = 1;
            this.megaFind_SynId.Text_Default = null;
            this.megaFind_SynId.Text_Height = 20;
            this.megaFind_SynId.Text_Label = "επαφή";
            this.megaFind_SynId.Text_MaxLength = 32767;
            this.megaFind_SynId.Text_Multiline = false;
            this.megaFind_SynId.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaFind_SynId.Text_Textbox = "";
            this.megaFind_SynId.ValueMember = "id";
            this.megaFind_SynId.megaTextBox_textChanged += new System.EventHandler(this.megaFind_SynId_megaTextBox_textChanged);
            // 
            // megaDate_dt
            // 
            this.megaDate_dt.AutoSize = true;
            this.megaDate_dt.datafield = "dt";
            this.megaDate_dt.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaDate_dt.Location = new System.Drawing.Point(3, 58);
            this.megaDate_dt.Name = "megaDate_dt";
            this.megaDate_dt.Size = new System.Drawing.Size(345, 46);
            this.megaDate_dt.TabIndex = 2;
            this.megaDate_dt.Text_Datebox = new System.DateTime(2017, 11, 13, 23, 55, 39, 969);
            this.megaDate_dt.Text_Label = "Χρόνος";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_Out);
            this.panel1.Controls.Add(this.radioButton_In);
            this.panel1.Controls.Add(this.megaText_InOut);
            this.panel1.Location = new System.Drawing.Point(354, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(345, 53);
            this.panel1.TabIndex = 14;
            // 
            // radioButton_Out
            // 
            this.radioButton_Out.AutoSize = true;
            this.radioButton_Out.Location = new System.Drawing.Point(166, 20);
            this.radioButton_Out.Name = "radioButton_Out";
            this.radioButton_Out.Size = new System.Drawing.Size(62, 17);
            this.radioButton_Out.TabIndex = 1;
            this.radioButton_Out.TabStop = true;
            this.radioButton_Out.Text = "Έξοδος";
            this.radioButton_Out.UseVisualStyleBackColor = true;
            this.radioButton_Out.CheckedChanged += new System.EventHandler(this.radioButton_Out_CheckedChanged);
            // 
            // radioButton_In
            // 
            this.radioButton_In.AutoSize = true;
            this.radioButton_In.Location = new System.Drawing.Point(47, 20);
            this.radioButton_In.Name = "radioButton_In";
            this.radioButton_In.Size = new System.Drawing.Size(67, 17);
            this.radioButton_In.TabIndex = 0;
            this.radioButton_In.TabStop = true;
            this.radioButton_In.Text = "Έισοδος";
            this.radioButton_In.UseVisualStyleBackColor = true;
            this.radioButton_In.CheckedChanged += new System.EventHandler(this.radioButton_In_CheckedChanged);
            // 
            // megaText_InOut
            // 
            this.megaText_InOut.AutoSize = true;
            this.megaText_InOut.datafield = "InOut";
            this.megaText_InOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_InOut.Enabled = false;
            this.megaText_InOut.Location = new System.Drawing.Point(0, 0);
            this.megaText_InOut.Name = "megaText_InOut";
            this.megaText_InOut.Size = new System.Drawing.Size(345, 46);
            this.megaText_InOut.TabIndex = 14;
            this.megaText_InOut.Text_Default = null;
            this.megaText_InOut.Text_Height = 20;
            this.megaText_InOut.Text_IsNumber = true;
            this.megaText_InOut.Text_Label = "InOut";
            this.megaText_InOut.Text_MaxLength = 32767;
            this.megaText_InOut.Text_Multiline = false;
            this.megaText_InOut.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_InOut.Text_Textbox = "";
            this.megaText_InOut.Visible = false;
            // 
            // frmXorFl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 215);
            this.Name = "frmXorFl";
            this.Text = "επαφές";
            this.tabControl1.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
