/*
 * Lists contacts and starts other tasks for the contacts selected in the grid. GetData loads rows
 * through SynFl's ReadZoom, using the search text and the form Name, and returns "id" as the key
 * column that Delete and CallForm read as id[0]. CustomizeMenu adds menus that open a time list or
 * an absences list for each selected contact as MDI children and show the selection on a map. It
 * also writes a tablet XML file through SendSynFl. Both constructors call setFormsGlobals, which
 * sets the Name those lookups use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alphaFrameWork;
using AccessControlClassLibrary.BusinessObjects;
using templates.Forms;
using System.Data;

namespace DorlaRex.CallForms
{
    public class CallSynFrm : CallFrm
    {
        #region Initialization Data
        public CallSynFrm()
        {
            setFormsGlobals();
        }
        /// <summary>
        /// Modal is stored in myModal for the base form; otherwise this matches the default
        /// constructor.
        /// </summary>
        public CallSynFrm(bool Modal)
        {
            myModal = Modal;
            setFormsGlobals();
        }
        #endregion

        #region Basic setting For ListOnlyForm
        override public List<string> GetData(string strFind)
        {
            List<object> defColumns = new List<object>();
            // Ten default columns line up by index with the ten names and ten titles below.
            for (int i = 0; i < 10; i++)
            {
                defColumns.Add(new DataGridViewTextBoxColumn() );
            }
            List<string> aName = new List<string>( new[] { "id", "name", "Address", "PhoneNo", "eMail", 
                                                           "StoreDescription","DepartmentDescription","PositionDescription","Memo", "pwd" });
            // The pwd column has the title "Visible=False", the same title CallXorFrm gives its id
            // column.
            List<string> aTitle = new List<string>(new[] { "κωδικός", "όνομα", "διεύθυνση", "τηλέφωνο","eMail",
                                                            "κατάστημα","τμήμα","θέση","παρατηρήσεις", "Visible=False" });
            this.Text = "Κατάλογος επαφων";
            aTitle = new AlphaFramework().customizationforGrid(aTitle, Name);
            // ReadZoom is keyed by Name, the same key customizationforGrid gets, so changing Name
            // in setFormsGlobals changes both lookups.
            new AlphaFramework().Bind(DataGrid, new SynFl(strFind).ReadZoom(Name), defColumns, aName, aTitle);
            //===================================
            List<string> aId = new List<string>();
            aId.Add("id");
            return aId;
        }

        override public string Delete(List<string> id)
        {
            return new SynFl().Delete(id[0]);
        }

        override public Form CallForm(List<string> id)
        {
            return new MForms.frmSynFl(id[0]);
        }

        override public void CustomizeMenu()
        {
            ToolStripMenuItem synhour = new ToolStripMenuItem("Χρόνοι επαφής");
            synhour.Click += (sender, e) =>
            {
                // One window opens for each selected row. With three rows selected, three time
                // lists open, each locked to one contact by CallXorFrm.LoadDefaultCombos.
                for (int i = 0; i < DataGrid.SelectedRows.Count; i++)
                {
                    // The column is looked up as "Id" although GetData names it "id", so the
                    // lookup relies on DataGridView matching cell column names without regard to
                    // case.
                    Form frmSynhour = new CallXorFrm(DataGrid.SelectedRows[i].Cells["Id"].Value.ToString());
                    frmSynhour.MdiParent = ParentForm;
                    frmSynhour.Show();
                }
            };
            ToolStripMenuItem absences = new ToolStripMenuItem("Απουσίες κ Άδειες επαφής");
            absences.Click += (sender, e) =>
            {
                for (int i = 0; i < DataGrid.SelectedRows.Count; i++)
                {
                    // This passes the same contact id as the time list above, one absences window
                    // per selected row.
                    Form frmAbsences = new CallAbsences(DataGrid.SelectedRows[i].Cells["Id"].Value.ToString());
                    frmAbsences.MdiParent = ParentForm;
                    frmAbsences.Show();
                }
            };
            ToolStripDropDownButton reviews = new ToolStripDropDownButton("Παρουσιάσεις");
            reviews.DropDownItems.AddRange(new ToolStripItem[] { synhour, absences });

            ToolStripMenuItem createTrans = new ToolStripMenuItem("Δημιουργία κινήσεων");
            createTrans.Enabled = false;
            createTrans.Click += (sender, e) =>
            {
            };
            ToolStripDropDownButton trans = new ToolStripDropDownButton("Κινήσεις");
            trans.DropDownItems.AddRange(new ToolStripItem[] { createTrans });

            ToolStripMenuItem send_Mails = new ToolStripMenuItem("Αποστολή eMails");
            send_Mails.Enabled = false;
            send_Mails.Click += (sender, e) =>
            {
            };
            //-------------------------------------------
            ToolStripMenuItem mapSyn = new ToolStripMenuItem("Επαφές στον χάρτη");
            mapSyn.Click += (sender, e) =>
            {
                List<string> aId = new List<string>();
                List<string> aName = new List<string>();
                List<string> aAddress = new List<string>();
                // The three lists stay parallel by index, so entry i of each belongs to the same
                // selected row.
                for (int i = 0; i < DataGrid.SelectedRows.Count; i++)
                {
                    aId.Add(DataGrid.SelectedRows[i].Cells["Id"].Value.ToString());
                    aName.Add(DataGrid.SelectedRows[i].Cells["Name"].Value.ToString()) ;
                    aAddress.Add(DataGrid.SelectedRows[i].Cells["Address"].Value.ToString()) ;
                }
                Form frmSynMap = new iForms.frmMap(aId, aName, aAddress);
                frmSynMap.MdiParent = ParentForm;
                // The map window takes the current search text as its title.
                frmSynMap.Text = searchBox.Text;
                frmSynMap.Show();
            };
            //-------------------------------------------
            ToolStripMenuItem sendSynFl1 = new ToolStripMenuItem("Δημιουργία δεδομένων για το tablet 1");
            sendSynFl1.Click += (sender, e) =>
            {
                SendSynFl("1");
            };
            ToolStripMenuItem sendSynFl2 = new ToolStripMenuItem("Δημιουργία δεδομένων για το tablet 2");
            sendSynFl2.Click += (sender, e) =>
            {
                SendSynFl("2");
            };

            ToolStripDropDownButton actions = new ToolStripDropDownButton("Ενέργειες");
            // The disabled e-mail item is listed first, next to the map and tablet export items.
            actions.DropDownItems.AddRange(new ToolStripItem[] { send_Mails, mapSyn, sendSynFl1, sendSynFl2 });
            menu.Items.AddRange(new ToolStripItem[] { actions, reviews});
        }

        /// <summary>
        /// Writes the selected contacts' pwd and name to app_data\SynFl.xml and opens Explorer. It
        /// also puts the tablet's folder path, taken from setting xr004 or xr005, on the clipboard.
        /// The whole process is wrapped so that any failure shows as one message box.
        /// </summary>
        private void SendSynFl(string tablet)
        {
            if (MessageBox.Show("Θέλετε να δημιουργήσετε δεδομένα για το tablet "+tablet+" ;",
                          "Δημιουργία !", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    string fName = @"app_data\SynFl.xml";
                    // WriteXml uses the DataSet name as the root element and the table name for
                    // each row element, giving ArrayOfSynFlModel with one SynFlModel per row
                    // holding pwd and name.
                    DataTable dt = new DataTable("SynFlModel");
                    dt.Columns.Add("pwd", typeof(string));
                    dt.Columns.Add("name", typeof(string));
                    // Only the selected rows are exported, so a row outside the selection is left
                    // out of the file.
                    for (int i = 0; i < DataGrid.SelectedRows.Count; i++)
                    {
                        dt.Rows.Add(new object[] { DataGrid.SelectedRows[i].Cells["pwd"].Value.ToString(),DataGrid.SelectedRows[i].Cells["Name"].Value.ToString() });
                    }
                    DataSet ds = new DataSet("ArrayOfSynFlModel");
                    ds.Tables.Add(dt);
                    System.IO.StringWriter writer = new System.IO.StringWriter();
                    ds.WriteXml(writer);
                    // The file is written relative to the current directory and replaces any
                    // earlier export.
                    System.IO.File.WriteAllText(fName, writer.ToString(),
                                                    System.Text.Encoding.UTF8);
                    // Tablet "2" reads setting xr005, and any other label reads xr004, as in
                    // CallImport's delete action.
                    FilPin fp = new FilPin();
                    string tb = "xr004";
                    if (tablet.Equals("2")) {
                        tb = "xr005";
                    }
                    fp.Read(tb);
                    // Combined with the second Replace below, this turns the setting into its folder
                    // path in lower case. For example, "A/B/Database.xml" becomes "a/b".
                    string d = fp.Fields.name.ToLower().Replace("/database.xml", "/SynFl.xml");
                    // One Explorer window opens at the local app_data folder and a second one opens
                    // after the clipboard is set. The user pastes the copied path into the second one.
                    System.Diagnostics.Process.Start("explorer.exe", fName.Replace(@"\SynFl.xml",""));
                    d = d.ToLower().Replace("/synfl.xml", "");
                    Clipboard.Clear();
                    // Clipboard.SetText throws on an empty string, so a setting that shrinks to
                    // nothing ends in the catch below.
                    Clipboard.SetText(d);
                    System.Diagnostics.Process.Start("explorer.exe");
                }
                catch (Exception x)
                {
                    // Any exception, such as a failed file write, a settings read or a clipboard
                    // error, is shown with its message appended.
                    MessageBox.Show("Η αποστολή ΔΕΝ έγινε !\nΔεν μπόρεσα να συνδεθώ !\n"+x.Message, "ΠΡΟΣΟΧΗ");
                }
            }
        }

        override public void LoadDefaultCombos(ComboBox searchBox)
        {
        }
        #endregion

        /// <summary>
        /// Name is the key used for grid customization and ReadZoom, and BO and EXE are set for the
        /// base form.
        /// </summary>
        private void setFormsGlobals()
        {
            Name = "CallSynFrm";
            BO = "AccessControlClassLibrary.dll";
            EXE = Application.ExecutablePath;
        }
    }
}
