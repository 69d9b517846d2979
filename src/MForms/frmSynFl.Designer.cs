namespace DorlaRex.MForms
{
    partial class frmSynFl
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
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.megaText_id = new templates.UserControls.megaText();
            this.megaText_Name = new templates.UserControls.megaText();
            this.megaText_Address = new templates.UserControls.megaText();
            this.megaText_PhoneNo = new templates.UserControls.megaText();
            this.megaText_pwd = new templates.UserControls.megaText();
            this.megaText_eMail = new templates.UserControls.megaText();
            this.megaCombo_Store = new templates.UserControls.megaCombo();
            this.megaCombo_Department = new templates.UserControls.megaCombo();
            this.megaCombo_Position = new templates.UserControls.megaCombo();
            this.megaText_Memo = new templates.UserControls.megaText();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.megaDetail_adeies = new templates.UserControls.megaDetail();
            this.tabControl1.SuspendLayout();
            this.Page1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Size = new System.Drawing.Size(722, 435);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            this.tabControl1.Controls.SetChildIndex(this.Page1, 0);
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.tableLayoutPanel1);
            this.Page1.Size = new System.Drawing.Size(714, 409);
            this.Page1.Text = "στοιχεία εγγραφής";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.megaText_Memo, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(708, 403);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.megaText_id, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.megaText_Name, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.megaText_Address, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.megaText_PhoneNo, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.megaText_pwd, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.megaText_eMail, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.megaCombo_Store, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.megaCombo_Department, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.megaCombo_Position, 1, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(702, 276);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // megaText_id
            // 
            this.megaText_id.AutoSize = true;
            this.megaText_id.datafield = "id";
            this.megaText_id.Dock = System.Windows.Forms.DockStyle.Top;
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
            // megaText_Name
            // 
            this.megaText_Name.AutoSize = true;
            this.megaText_Name.datafield = "Name";
            this.megaText_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_Name.Location = new System.Drawing.Point(354, 3);
            this.megaText_Name.Name = "megaText_Name";
            this.megaText_Name.Size = new System.Drawing.Size(345, 46);
            this.megaText_Name.TabIndex = 1;
            this.megaText_Name.Text_Default = null;
            this.megaText_Name.Text_Height = 20;
            this.megaText_Name.Text_IsNumber = false;
            this.megaText_Name.Text_Label = "όνομα";
            this.megaText_Name.Text_MaxLength = 100;
            this.megaText_Name.Text_Multiline = false;
            this.megaText_Name.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_Name.Text_Textbox = "";
            // 
            // megaText_Address
            // 
            this.megaText_Address.AutoSize = true;
            this.megaText_Address.datafield = "Address";
            this.megaText_Address.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_Address.Location = new System.Drawing.Point(3, 58);
            this.megaText_Address.Name = "megaText_Address";
            this.megaText_Address.Size = new System.Drawing.Size(345, 46);
            this.megaText_Address.TabIndex = 2;
            this.megaText_Address.Text_Default = null;
            this.megaText_Address.Text_Height = 20;
            this.megaText_Address.Text_IsNumber = false;
            this.megaText_Address.Text_Label = "διεύθυνση";
            this.megaText_Address.Text_MaxLength = 100;
            this.megaText_Address.Text_Multiline = false;
            this.megaText_Address.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_Address.Text_Textbox = "";
            // 
            // megaText_PhoneNo
            // 
            this.megaText_PhoneNo.AutoSize = true;
            this.megaText_PhoneNo.datafield = "PhoneNo";
            this.megaText_PhoneNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_PhoneNo.Location = new System.Drawing.Point(354, 58);
            this.megaText_PhoneNo.Name = "megaText_PhoneNo";
            this.megaText_PhoneNo.Size = new System.Drawing.Size(345, 46);
            this.megaText_PhoneNo.TabIndex = 3;
            this.megaText_PhoneNo.Text_Default = null;
            this.megaText_PhoneNo.Text_Height = 20;
            this.megaText_PhoneNo.Text_IsNumber = false;
            this.megaText_PhoneNo.Text_Label = "τηλέφωνο";
            this.megaText_PhoneNo.Text_MaxLength = 50;
            this.megaText_PhoneNo.Text_Multiline = false;
            this.megaText_PhoneNo.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_PhoneNo.Text_Textbox = "";
            // 
            // megaText_pwd
            // 
            this.megaText_pwd.AutoSize = true;
            this.megaText_pwd.datafield = "pwd";
            this.megaText_pwd.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_pwd.Location = new System.Drawing.Point(354, 113);
            this.megaText_pwd.Name = "megaText_pwd";
            this.megaText_pwd.Size = new System.Drawing.Size(345, 46);
            this.megaText_pwd.TabIndex = 6;
            this.megaText_pwd.Text_Default = null;
            this.megaText_pwd.Text_Height = 20;
            this.megaText_pwd.Text_IsNumber = false;
            this.megaText_pwd.Text_Label = "password";
            this.megaText_pwd.Text_MaxLength = 20;
            this.megaText_pwd.Text_Multiline = false;
            this.megaText_pwd.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_pwd.Text_Textbox = "";
            // 
            // megaText_eMail
            // 
            this.megaText_eMail.AutoSize = true;
            this.megaText_eMail.datafield = "eMail";
            this.megaText_eMail.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaText_eMail.Location = new System.Drawing.Point(3, 113);
            this.megaText_eMail.Name = "megaText_eMail";
            this.megaText_eMail.Size = new System.Drawing.Size(345, 46);
            this.megaText_eMail.TabIndex = 12;
            this.megaText_eMail.Text_Default = null;
            this.megaText_eMail.Text_Height = 20;
            this.megaText_eMail.Text_IsNumber = false;
            this.megaText_eMail.Text_Label = "eMail";
            this.megaText_eMail.Text_MaxLength = 100;
            this.megaText_eMail.Text_Multiline = false;
            this.megaText_eMail.Text_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.megaText_eMail.Text_Textbox = "";
            // 
            // megaCombo_Store
            // 
            this.megaCombo_Store.AutoSize = true;
            this.megaCombo_Store.datafield = "Store";
            this.megaCombo_Store.DataSource = null;
            this.megaCombo_Store.DisplayMember = "Name";
            this.megaCombo_Store.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaCombo_Store.Location = new System.Drawing.Point(3, 168);
            this.megaCombo_Store.Name = "megaCombo_Store";
            this.megaCombo_Store.Size = new System.Drawing.Size(345, 47);
            this.megaCombo_Store.TabIndex = 13;
            this.megaCombo_Store.Text_Label = "Κατάστημα";
            this.megaCombo_Store.Text_Textbox = "";
            this.megaCombo_Store.ValueMember = "id";
            // 
            // megaCombo_Department
            // 
            this.megaCombo_Department.AutoSize = true;
            this.megaCombo_Department.datafield = "Department";
            this.megaCombo_Department.DataSource = null;
            this.megaCombo_Department.DisplayMember = "Name";
            this.megaCombo_Department.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaCombo_Department.Location = new System.Drawing.Point(354, 168);
            this.megaCombo_Department.Name = "megaCombo_Department";
            this.megaCombo_Department.Size = new System.Drawing.Size(345, 47);
            this.megaCombo_Department.TabIndex = 14;
            this.megaCombo_Department.Text_Label = "Τμήμα";
            this.megaCombo_Department.Text_Textbox = "";
            this.megaCombo_Department.ValueMember = "id";
            // 
            // megaCombo_Position
            // 
            this.megaCombo_Position.AutoSize = true;
            this.megaCombo_Position.datafield = "Position";
            this.megaCombo_Position.DataSource = null;
            this.megaCombo_Position.DisplayMember = "Name";
            this.megaCombo_Position.Dock = System.Windows.Forms.DockStyle.Top;
            this.megaCombo_Position.Location = new System.Drawing.Point(354, 223);
            this.megaCombo_Position.Name = "megaCombo_Position";
            this.megaCombo_Position.Size = new System.Drawing.Size(345, 47);
            this.megaCombo_Position.TabIndex = 15;
            this.megaCombo_Position.Text_Label = "Θέση";
            this.megaCombo_Position.Text_Textbox = "";
            this.megaCombo_Position.ValueMember = "id";
            // 
            // megaText_Memo
            // 
            this.megaText_Memo.AutoSize = true;
            this.megaText_Memo.datafield = "Memo";
            this.megaText_Memo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.megaText_Memo.Location = new System.Drawing.Point(3, 285);
            this.megaText_Memo.Name = "megaText_Memo";
            this.megaText_Memo.Size = new System.Drawing.Size(702, 115);
            this.megaText_Memo.TabIndex = 16;
            this.megaText_Memo.Text_Default = null;
            this.megaText_Memo.Text_Height = 85;
            this.megaText_Memo.Text_IsNumber = false;
            this.megaText_Memo.Text_Label = "σημειώσεις";
            this.megaText_Memo.Text_MaxLength = 32767;
            this.megaText_Memo.Text_Multiline = true;
            this.megaText_Memo.Text_ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.megaText_Memo.Text_Textbox = "";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.megaDetail_adeies);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(690, 443);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "άδειες";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // megaDetail_adeies
            // 
            this.megaDetail_adeies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.megaDetail_adeies.Location = new System.Drawing.Point(0, 0);
            this.megaDetail_adeies.Name = "megaDetail_adeies";
            this.megaDetail_adeies.PrimaryFields = null;
            this.megaDetail_adeies.Size = new System.Drawing.Size(690, 443);
            this.megaDetail_adeies.TabIndex = 0;
            this.megaDetail_adeies.LoadData += new System.EventHandler(this.megaDetail_adeies_LoadData);
            this.megaDetail_adeies.NewRecord += new System.EventHandler(this.megaDetail_adeies_NewRecord);
            this.megaDetail_adeies.DeleteRecord += new System.EventHandler(this.megaDetail_adeies_DeleteRecord);
            // 
            // frmSynFl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 456);
            this.Name = "frmSynFl";
            this.Text = "συναλλασσόμενοι";
            this.tabControl1.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private templates.UserControls.megaText megaText_id;
        private templates.UserControls.megaText megaText_Name;
        private templates.UserControls.megaText megaText_Address;
        private templates.UserControls.megaText megaText_PhoneNo;
        private templates.UserControls.megaText megaText_pwd;
        private templates.UserControls.megaText megaText_eMail;
        private templates.UserControls.megaText megaText_Memo;
        private templates.UserControls.megaCombo megaCombo_Store;
        private templates.UserControls.megaCombo megaCombo_Department;
        private templates.UserControls.megaCombo megaCombo_Position;
        private System.Windows.Forms.TabPage tabPage1;
        private templates.UserControls.megaDetail megaDetail_adeies;
    }
}
