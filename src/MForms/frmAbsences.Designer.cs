namespace DorlaRex.MForms
{
    partial class frmAbsences
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.megaText_id = new templates.UserControls.megaText();
            this.megaFind_SynId = new templates.UserControls.megaFind();
            this.megaDate_fdt = new templates.UserControls.megaDate();
            this.megaDate_ldt = new templates.UserControls.megaDate();
            this.megaCombo_FilId = new templates.UserControls.megaCombo();
            this.megaText_Description = new templates.UserControls.megaText();
            this.tabControl1.SuspendLayout();
            this.Page1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(898, 201);
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.tableLayoutPanel1);
            this.Page1.Size = new System.Drawing.Size(890, 175);
            this.Page1.Text = "Στοιχεία εγγραφής";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.megaText_id, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.megaFind_SynId, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.megaDate_fdt, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.megaDate_ldt, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.megaCombo_FilId, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.megaText_Description, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 169);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // megaText_id
            // 
            this.megaText_id.AutoSize = true;
            this.megaText_id.datafield = "id";
            this.megaText_id.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_id.Location = new System.Drawing.Point(3, 3);
            this.megaText_id.Name = "megaText_id";
            this.megaText_id.Size = new System.Drawing.Size(436, 46);
            this.megaText_id.TabIndex = 0;
            this.megaText_id.Text_Default = null;
            this.megaText_id.Text_Height = 20;
            this.megaText_id.Text_IsNumber = false;
            this.megaText_id.Text_Label = "id";
            this.megaText_id.Text_MaxLength = 60;
            this.megaText_id.Text_Multiline = false;
            this.megaText_id.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_id.Text_Textbox = "";
            // 
            // megaFind_SynId
            // 
            this.megaFind_SynId.CallForm = null;
            this.megaFind_SynId.datafield = "SynId";
            this.megaFind_SynId.DisplayMember = "Name";
            this.megaFind_SynId.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaFind_SynId.Location = new System.Drawing.Point(445, 3);
            this.megaFind_SynId.Name = "megaFind_SynId";
            this.megaFind_SynId.Size = new System.Drawing.Size(436, 46);
            this.megaFind_SynId.TabIndex = 1;
            this.megaFind_SynId.Text_Default = null;
            this.megaFind_SynId.Text_Height = 20;
            this.megaFind_SynId.Text_Label = "Επαφή";
            this.megaFind_SynId.Text_MaxLength = 60;
            this.megaFind_SynId.Text_Multiline = false;
            this.megaFind_SynId.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaFind_SynId.Text_Textbox = "";
            this.megaFind_SynId.ValueMember = "id";
            this.megaFind_SynId.megaTextBox_textChanged += new System.EventHandler(this.megaFind_SynId_megaTextBox_textChanged);
            // 
            // megaDate_fdt
            // 
            this.megaDate_fdt.AutoSize = true;
            this.megaDate_fdt.datafield = "fdt";
            this.megaDate_fdt.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaDate_fdt.Location = new System.Drawing.Point(3, 58);
            this.megaDate_fdt.Name = "megaDate_fdt";
            this.megaDate_fdt.Size = new System.Drawing.Size(436, 46);
            this.megaDate_fdt.TabIndex = 2;
            this.megaDate_fdt.Text_Datebox = new System.DateTime(2018, 2, 19, 3, 25, 11, 737);
            this.megaDate_fdt.Text_Label = "Απο ημερομηνία κ ώρα";
            // 
            // megaDate_ldt
            // 
            this.megaDate_ldt.AutoSize = true;
            this.megaDate_ldt.datafield = "ldt";
            this.megaDate_ldt.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaDate_ldt.Location = new System.Drawing.Point(445, 58);
            this.megaDate_ldt.Name = "megaDate_ldt";
            this.megaDate_ldt.Size = new System.Drawing.Size(436, 46);
            this.megaDate_ldt.TabIndex = 3;
            this.megaDate_ldt.Text_Datebox = new System.DateTime(2018, 2, 19, 3, 25, 16, 444);
            this.megaDate_ldt.Text_Label = "Εως ημερομηνία κ ώρα";
            // 
            // megaCombo_FilId
            // 
            this.megaCombo_FilId.AutoSize = true;
            this.megaCombo_FilId.datafield = "FilId";
            this.megaCombo_FilId.DataSource = null;
            this.megaCombo_FilId.DisplayMember = "name";
            this.megaCombo_FilId.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaCombo_FilId.Location = new System.Drawing.Point(3, 113);
            this.megaCombo_FilId.Name = "megaCombo_FilId";
            this.megaCombo_FilId.Size = new System.Drawing.Size(436, 47);
            this.megaCombo_FilId.TabIndex = 4;
            this.megaCombo_FilId.Text_Label = "Τύπος";
            this.megaCombo_FilId.Text_Textbox = "";
            this.megaCombo_FilId.ValueMember = "id";
            // 
            // megaText_Description
            // 
            this.megaText_Description.AutoSize = true;
            this.megaText_Description.datafield = "Description";
            this.megaText_Description.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_Description.Location = new System.Drawing.Point(445, 113);
            this.megaText_Description.Name = "megaText_Description";
            this.megaText_Description.Size = new System.Drawing.Size(436, 46);
            this.megaText_Description.TabIndex = 5;
            this.megaText_Description.Text_Default = null;
            this.megaText_Description.Text_Height = 20;
            this.megaText_Description.Text_IsNumber = false;
            this.megaText_Description.Text_Label = "Σχόλια - Περιγραφή";
            this.megaText_Description.Text_MaxLength = 250;
            this.megaText_Description.Text_Multiline = false;
            this.megaText_Description.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_Description.Text_Textbox = "";
            // 
            // frmAbsences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(898, 223);
            this.Name = "frmAbsences";
            this.tabControl1.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private templates.UserControls.megaText megaText_id;
        private templates.UserControls.megaFind megaFind_SynId;
        private templates.UserControls.megaDate megaDate_fdt;
        private templates.UserControls.megaDate megaDate_ldt;
        private templates.UserControls.megaCombo megaCombo_FilId;
        private templates.UserControls.megaText megaText_Description;
    }
}
