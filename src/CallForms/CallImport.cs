/*
 * Shows time records that a tablet produced, handed in as a DataTable, and lets the user import
 * the selected rows into the time records or clear the data at the tablet's configured location.
 * The constructor only stores the table and the tablet label, and GetData binds that same table
 * each time, ignoring the search text. CustomizeMenu turns off the standard edit, delete, new and
 * refresh items and adds an actions drop-down, plus a progress bar and label that only the import
 * handler shows. The import handler walks the grid's selected rows and looks up each contact code.
 * It inserts records that do not yet exist, logs the rest to app_data\import.log and then opens
 * that log.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using alphaFrameWork;
using AccessControlClassLibrary.BusinessObjects;
using System.Data;
using templates.Forms;
using System.Net;

namespace DorlaRex.CallForms
{
    public class CallImport : CallFrm
    {
        #region Initialization Data
        /// <summary>
        /// Designer container; InitializeComponent here never assigns it, so the null check in
        /// Dispose leaves it alone.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //=============================
        public CallImport(DataTable _dt, string t)
        {
            // InitializeComponent sets Name to "CallImport", so Name must be assigned after it for
            // "CallImportsFrm" to stick.
            InitializeComponent();
            // Name is the key handed to customizationforGrid in GetData.
            Name = "CallImportsFrm";
            BO = "AccessControlClassLibrary.dll";
            EXE = Application.ExecutablePath;
            tablet = t;
            // This table is the only data source; the form never queries for rows, so a reload
            // shows the same rows.
            dt = _dt;
        }
        #endregion

        #region Basic setting For ListOnlyForm
        override public List<string> GetData(string strFind)
        {
            List<object> defColumns = new List<object>();
            // Five default column objects are built although only three names follow; Bind
            // receives both lists as they are.
            for (int i = 0; i < 5; i++)
            {
                defColumns.Add(new DataGridViewTextBoxColumn() );
            }
            List<string> aName = new List<string>( new[] { "dt", "pw", "io" });
            List<string> aTitle = new List<string>(new[] { "Ημερομηνία ώρα", "Κωδικός", "Είσ-Εξ" });
            aTitle = new AlphaFramework().customizationforGrid(aTitle, Name);
            new AlphaFramework().Bind(DataGrid, dt, defColumns, aName, aTitle);
            this.Text = "Δεδομένα απο Tablet "+tablet;
            //===================================
            aTitle = new AlphaFramework().customizationforGrid(aTitle, Name);
            // CallForm passes id[0], id[1], id[2] to frmImport by position, so this pw, dt, io
            // order fixes which value each argument gets.
            List<string> aId = new List<string>();
            aId.Add("pw");
            aId.Add("dt");
            aId.Add("io");
            return aId;
        }

        override public Form CallForm(List<string> id)
        {
            return new MForms.frmImport(id[0], id[1], id[2]);
        }

        override public void CustomizeMenu()
        {
            // The standard actions are disabled because the rows come from the tablet table and
            // have no stored record to edit, delete or refresh.
            editMenuItem.Enabled = false;
            deleteMenuItem.Enabled = false;
            newMenuItem.Enabled = false;
            refreshMenuItem.Enabled = false;
            menu.Items[0].Visible = false;

            ToolStripMenuItem menuImport = new ToolStripMenuItem("Εισαγωγή δεδομένων απο το tablet " + tablet);
            menuImport.Click += (sender, e ) =>
            {
                string M = "Θέλετε να εισάγετε τα δεδομένα απο το tablet "+tablet;
                // getStr builds text from the grid, and the confirmation message shows it under
                // the question.
                M += new AlphaFramework().getStr(DataGrid, false);
                if (MessageBox.Show(M, "Προσοχή εισαγωγή !",
                              MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    XroFl f = new XroFl();
                    bool askErrorWithError = true;
                    SynFl s = new SynFl();
                    // The bar counts zero-based row indexes, so 25 selected rows give a maximum of
                    // 24; Math.Max keeps it at 0 when nothing is selected.
                    pb.Maximum = Math.Max(0, DataGrid.SelectedRows.Count-1);
                    pb.Minimum = 0;
                    pb.Visible = true;
                    le.Visible = true;
                    string errors = "Import data - tablet "+tablet+"\n"+DateTime.Now.ToLongTimeString()+"\nRecords : "+DataGrid.SelectedRows.Count.ToString()+"\n";
                    bool errorFound = false;
                    bool aborted = false;
                    for (int i = 0; i < DataGrid.SelectedRows.Count; i++)
                    {
                        f.Fields.id = Guid.NewGuid().ToString();
                        f.Fields.SynFlid.id = s.Readonlypwd(DataGrid.SelectedRows[i].Cells["pw"].Value.ToString());
                        string xdt = DataGrid.SelectedRows[i].Cells["dt"].Value.ToString();
                        // The text is read at fixed positions in the layout yyyy-MM-dd HH:mm:ss.
                        // The separator characters at indexes 4, 7, 10, 13 and 16 are skipped
                        // unchecked, and text shorter than 19 characters makes Substring throw.
                        f.Fields.dt = new DateTime(Convert.ToInt16(xdt.Substring(0, 4)), Convert.ToInt16(xdt.Substring(5, 2)), Convert.ToInt16(xdt.Substring(8, 2)),
                                                   Convert.ToInt16(xdt.Substring(11, 2)), Convert.ToInt16(xdt.Substring(14, 2)), Convert.ToInt16(xdt.Substring(17, 2)));
                        // Only the exact text "In" counts as an entry. Any other value, including
                        // "in", is stored as an exit (Out).
                        if (DataGrid.SelectedRows[i].Cells["io"].Value.ToString().Equals("In") ) f.Fields.InOut = new InOut().In;
                        else f.Fields.InOut = new InOut().Out;
                        // A row is inserted only when Read finds no existing record for the same
                        // contact, time and direction and the contact id is not empty. A duplicate
                        // and an unknown code both fall to the error branch.
                        if (f.Read(f.Fields.SynFlid.id, f.Fields.dt, f.Fields.InOut) == 0 && f.Fields.SynFlid.id.Length>0) f.Insert();
                        else { 
                            errorFound = true;
                            errors += "Εγγραφή:" + (i + 1).ToString() + " Κωδικός:" + DataGrid.SelectedRows[i].Cells["pw"].Value.ToString() + 
                                      " Ώρα:" + f.Fields.dt.ToString("ddd dd/MM/yyyy HH:mm:ss") + "\n";
                            // Retry only keeps this prompt on for later errors; the failed row is
                            // not tried again. Ignore turns the prompt off so later errors are
                            // only logged, and Abort leaves the loop.
                            if (askErrorWithError)
                            {
                                DialogResult answer = MessageBox.Show("Δεν βρέθηκε ο κωδικός στην εγγραφή :" + (i + 1).ToString() + " απο " + DataGrid.SelectedRows.Count.ToString() +
                                                                      "\n\nΚωδικός : " + DataGrid.SelectedRows[i].Cells["pw"].Value.ToString() +
                                                                      "\nΏρα : " + f.Fields.dt.ToString("ddd dd/MM/yyyy HH:mm:ss") +
                                                                      "\nΕνέργεια : " + DataGrid.SelectedRows[i].Cells["io"].Value.ToString() +
                                                                      "\n\nAbort : Οριστική ακύρωση.\nRetry : Κάθε φορά που θα βρίσκει σφάλμα θα ειδοποιεί.\nIgnore : Κάθε φρρά που θα βρίσκει σφάλμα θα το προσπερνα(δεν θα εισάγει εγγραφή) και θα πηγαίνει στην επόμενη εγγραφή για είσοδο.", "Δεν καταχωρήθηκε η εγγραφή !",
                                                                      MessageBoxButtons.AbortRetryIgnore);
                                if (answer == DialogResult.Ignore) askErrorWithError = false;
                                if (answer == DialogResult.Abort) 
                                {
                                    aborted = true;
                                    break;
                                }
                            }
                       }
                        // The bar and label refresh only on every tenth row. With 25 rows they
                        // update at indexes 0, 10 and 20, showing "1-25", "11-25" and "21-25".
                        if (i % 10 == 0)
                        {
                            pb.Value = i;
                            le.Text = (i + 1).ToString() + "-" + DataGrid.SelectedRows.Count.ToString();
                            // The loop runs on the UI thread, so the menu strip is repainted by
                            // hand to show the new values.
                            menu.Refresh();
                        }
                    }
                    if (!errorFound) errors += "\n\n No errors found !";
                    // The relative path resolves against the process's current directory, and the
                    // file is overwritten on each import.
                    System.IO.File.WriteAllText(@"app_data\import.log", errors,
                                                System.Text.Encoding.UTF8);
                    pb.Visible = false;
                    le.Visible = false;
                    // The log opens modally even after Abort, so it lists the errors recorded up
                    // to that point.
                    Form frm = new CodeEditor(@"app_data\import.log");
                    frm.ShowDialog();
                    // The completion message is shown only for an import that ran to its end.
                    if (!aborted) MessageBox.Show("Η διαδικασία ολοκληρώθηκε !", "Προσοχή !");
                }
                // The cursor is reset whether or not the user confirmed the import.
                Cursor.Current = Cursors.Default;
            };

            ToolStripMenuItem menuDelete = new ToolStripMenuItem("Διαγραφή δεδομένων στο Tablet " + tablet);
            menuDelete.Click += (sender, e) =>
            {
                
                if (MessageBox.Show("Θέλετε να διαγράψετε τα δεδομένα απο το tablet " + tablet,
                               "Προσοχή διαγραφή !", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    try {
                        FilPin fp = new FilPin();
                        string tb = "xr004";
                        // Tablet "2" reads setting xr005, and any other label reads xr004. The
                        // same choice is made in CallSynFrm.SendSynFl.
                        if (tablet.Equals("2")) {
                            tb = "xr005";
                        }
                        fp.Read(tb);
                        // Only a setting whose text contains "http" in any letter case is treated
                        // as a web address; anything else is taken as a file on disk and left
                        // alone.
                        if (fp.Fields.name.ToUpper().IndexOf("HTTP")>=0)
                        {
                            WebRequest request = WebRequest.Create(fp.Fields.name);
                            request.Method = "DELETE";
                            // GetResponse throws for a failed request, and the catch below reports
                            // that as a connection failure.
                            WebResponse response = request.GetResponse();
                            response.Close();
                            MessageBox.Show("Η διαγραφή έγινε !", "Ενημέρωση");
                        }
                        else MessageBox.Show("Η διαγραφή ΔΕΝ έγινε !", "Αρχείο στον δίσκο !");
                    }
                    catch
                    {
                        // Every exception, including a failed settings read, ends here with the
                        // same message.
                        MessageBox.Show("Η διαγραφή ΔΕΝ έγινε !\nΔεν μπόρεσα να συνδεθώ !", "ΠΡΟΣΟΧΗ");
                    }

                }
            };
            ToolStripDropDownButton b = new ToolStripDropDownButton("Ενέργειες");
            b.DropDownItems.AddRange(new ToolStripItem[] { menuImport, menuDelete });
            menu.Items.Add(b);
            // The progress bar and label sit on the menu strip hidden until an import runs.
            menu.Items.Add(pb);
            pb.Visible = false;
            menu.Items.Add(le);
            le.Visible = false;
            // panel1 comes from CallFrm and is hidden for this form.
            panel1.Visible = false;
        }

        override public void LoadDefaultCombos(ComboBox searchBox)
        {
        }
        #endregion

        private DataTable dt;
        private string tablet;
        /// <summary>
        /// Created with the form and added to the menu in CustomizeMenu; the import handler shows
        /// them only while it runs.
        /// </summary>
        private ToolStripProgressBar pb = new ToolStripProgressBar();
        private ToolStripLabel le = new ToolStripLabel();

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code; it suspends layout on the inherited panel1 and tabControl1 while setting
        /// the size, Name and Text.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 415);
            this.Name = "CallImport";
            this.Text = "CallImport";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
