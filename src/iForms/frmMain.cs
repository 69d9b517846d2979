/*
 * The main MDI window of the program. CustomizeMenu adds entries to the inherited file, edit, view
 * and tools menus and to the tool strip, and most entries open a child form with this window as
 * its MDI parent. The two tablet imports read a source path from a FilPin record and load its text
 * through ReadFile. They then write the text to a local XML file, parse it into a DataSet and hand
 * the first table to CallImport. setUsers lists user names for login, and getUsers saves the
 * chosen name in record "xr002", the same record that CustomizeMenu reads for the tool strip
 * caption.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using AccessControlClassLibrary;
using AccessControlClassLibrary.BusinessObjects;
using DorlaRex.CallForms;
using alphaFrameWork;
using templates;
using DorlaRex.reports;
using DorlaRex.reportForms;

namespace DorlaRex.iForms
{
    public partial class frmMain : templates.Forms.Main
    {
        /// <summary>
        /// The constructor lays out the form first, then stores the business-object assembly file
        /// name and this program's executable path in the inherited BO and EXE members.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            BO            = "AccessControlClassLibrary.dll";
            EXE           = Application.ExecutablePath;
        }


        public override void CustomizeMenu()
        {
            // The base menu setup runs before anything is inserted here, so the indexes 0 and 1 in
            // fileMenu are counted from the start of the file menu as it stands after that call.
            base.CustomizeMenu();

            ToolStripMenuItem menu;

            menu            = new ToolStripMenuItem("Επαφές");
            // Each click creates a new form instance, so repeated clicks open several copies side
            // by side as MDI children.
            menu.Click     += (sender, e) => { System.Windows.Forms.Form frm = new CallSynFrm(); frm.MdiParent = this; frm.Show(); };
            fileMenu.DropDownItems.Insert(0, menu);            

            fileMenu.DropDownItems.Insert(1, new ToolStripSeparator());

            #region edit Menu
            ToolStripMenuItem menu1 = new ToolStripMenuItem("Χρόνοι Εισόδων κ Εξόδων");
            menu1.Click     += (sender, e) => { System.Windows.Forms.Form frm = new CallXorFrm(); frm.MdiParent = this; frm.Show(); };            

            ToolStripMenuItem menu2 = new ToolStripMenuItem("Προγραμματισμένες Απουσίες κ Άδειες");
            menu2.Click     += (sender, e) => { System.Windows.Forms.Form frm = new CallAbsences(); frm.MdiParent = this; frm.Show(); };
            
            editMenu.DropDownItems.AddRange(new ToolStripItem[] { menu1,  menu2 });
            #endregion edit Menu

            
            #region reports
            ToolStripMenuItem repo1 = new ToolStripMenuItem("Αναφορές");
            viewMenu.DropDownItems.Add(repo1);

            ToolStripMenuItem repo11 = new ToolStripMenuItem("Παρουσιολόγιο");
            repo11.Click += (sender, e) => { Form frm = new FrmHmerologio(); frm.MdiParent = this; frm.Show(); };

            ToolStripMenuItem repo12 = new ToolStripMenuItem("Άδειες - Απουσίες");
            repo12.Click += (sender, e) => { Form frm = new FrmAdeies(); frm.MdiParent = this; frm.Show(); };

            repo1.DropDownItems.AddRange(new ToolStripItem[] { repo11, repo12 });

            #endregion reports

            #region toolMenu

            ToolStripMenuItem menuT1 = new ToolStripMenuItem("Ωράρια");
            menuT1.Click                += (sender, e) => { System.Windows.Forms.Form frm = new CallWorH();   frm.MdiParent = this; frm.Show(); };


            ToolStripMenuItem menuT2 = new ToolStripMenuItem("Επιλογές");
            menuT2.Click                += (sender, e) => { Form frm = new optionsFrm();                         frm.MdiParent = this; frm.Show(); };

            ToolStripMenuItem menuT3 = new ToolStripMenuItem("Εισαγωγή απο Tablet 1");
            menuT3.Click                += (sender, e) =>
                                                {
                                                    // Record "xr004" holds the source for tablet 1,
                                                    // either a URL or a file path, in its name field;
                                                    // the confirmation prompt shows it so the user can
                                                    // check it before connecting.
                                                    FilPin dd = new FilPin();
                                                    dd.Read("xr004");
                                                    if (MessageBox.Show("Θέλετε να συνδεθω με το tablet 1 ;\n\n" + dd.Fields.name, "Ποσοχή !", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                                    {
                                                        Cursor.Current = Cursors.WaitCursor;
                                                        string readData = ReadFile(dd.Fields.name);
                                                        // The string is compared with ReadFile's failure
                                                        // marker; any other content, even empty text, goes
                                                        // on to the import branch.
                                                        if (readData.Equals("xxxxxxx")) MessageBox.Show("Δεν μπορω να συνδεθώ με το Tablet 1\n" + dd.Fields.name, "Προσοχή !");
                                                        else
                                                        {
                                                           
                                                            Cursor.Current = Cursors.WaitCursor;

                                                            // The relative path resolves against the current
                                                            // working directory, and both tablet imports
                                                            // overwrite the same file.
                                                            String fileName = @"app_data\database.xml";

                                                            DataSet mainDataSet = new DataSet();
                                                            // The try covers the file write, parsing and opening
                                                            // the import form; a failed write is shown like a
                                                            // parsing error.
                                                            try
                                                            {
                                                                // The text is written as UTF-16, the same encoding
                                                                // ReadFile uses for local files, so the XML reader
                                                                // can find the encoding from the byte order mark.
                                                                System.IO.File.WriteAllText(fileName, readData, System.Text.UnicodeEncoding.Unicode);

                                                                // DTDs are prohibited and no resolver is set, so a
                                                                // document with a DTD throws, and the catch below
                                                                // reports it.
                                                                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(fileName, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
                                                                    mainDataSet.ReadXml(reader);
                                                                // Only the first table of the DataSet is imported;
                                                                // if the XML yields no table, the index throws and
                                                                // the message box reports it. "1" tells CallImport
                                                                // which tablet the rows came from.
                                                                Form frm = new CallImport(mainDataSet.Tables[0], "1");
                                                                frm.MdiParent = this;
                                                                frm.Show();

                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                MessageBox.Show(ex.Message, "Σφάλμα !");
                                                            }


                                                        }

                                                        // The cursor is reset only on the Yes path, after a
                                                        // failure or after the import form opens; on No it
                                                        // is never changed.
                                                        Cursor.Current = Cursors.Default;
                                                    }
                                                };


            ToolStripMenuItem menuT4 = new ToolStripMenuItem("Εισαγωγή απο Tablet 2");
            // This handler repeats tablet 1's steps, but reads its source from record "xr005",
            // passes "2" to CallImport and writes to the same database.xml.
            menuT4.Click += (sender, e) =>
            {
                FilPin dd = new FilPin();
                dd.Read("xr005");
                if (MessageBox.Show("Θέλετε να συνδεθω με το tablet 2 ;\n\n" + dd.Fields.name, "Ποσοχή !", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string readData = ReadFile(dd.Fields.name);
                    if (readData.Equals("xxxxxxx")) MessageBox.Show("Δεν μπορω να συνδεθώ με το Tablet 2\n" + dd.Fields.name, "Προσοχή !");
                    else
                    {

                        Cursor.Current = Cursors.WaitCursor;

                        String fileName = @"app_data\database.xml";

                        DataSet mainDataSet = new DataSet();
                        try
                        {
                            System.IO.File.WriteAllText(fileName, readData, System.Text.UnicodeEncoding.Unicode);
                            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(fileName, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
                                mainDataSet.ReadXml(reader);
                            Form frm = new CallImport(mainDataSet.Tables[0],"2");
                            frm.MdiParent = this;
                            frm.Show();

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Σφάλμα !");
                        }


                    }

                    Cursor.Current = Cursors.Default;
                }
            };

            // The tools menu lists the working-hours item, then options, then the two tablet
            // imports, with separators between the first three groups.
            toolsMenu.DropDownItems.AddRange(
                new ToolStripItem[] {
                    menuT1,
                    new ToolStripSeparator(),
                    menuT2,
                    new ToolStripSeparator(),
                    menuT3,
                    menuT4

                });


            #endregion toolMenu

            #region toolStrip
            // One FilPin object is reused for both reads, so the first name is copied into s
            // before the second Read replaces the fields.
            FilPin tt = new FilPin();
            tt.Read("xr002");
            string  s = tt.Fields.name;

            tt.Read("xr001");
            // The caption becomes "<xr002 name> - <xr001 name>"; for example "Admin" and "Main"
            // give "Admin - Main". Record "xr002" holds the user saved by getUsers, so the caption
            // shows the value stored when this method runs.
            s         = s + " - " + tt.Fields.name;
            

            ToolStripMenuItem tt1    = new ToolStripMenuItem(s);
            tt1.ToolTipText          = "Γενική εικόνα ! ";
            // Unlike the menu entries, this view opens modally with ShowDialog and is not an MDI
            // child.
            tt1.Click               +=(sender, e) => { Form frm = new reportForms.GenViewFrm();         frm.ShowDialog(); };

            toolStrip.Items.AddRange(new ToolStripItem[] {                 
                    tt1
                });

            #endregion toolStrip

        }

        /// <summary>
        /// The user list for login is built from every row that ReadZoom returns for the
        /// TeachersPin type, with the "Name" column as the user name and an empty password. If an
        /// exception occurs, a message is shown and the list is returned with whatever rows were
        /// added before the failure, possibly none.
        /// </summary>
        public override List<user> setUsers()
        {
            List<user> ls = new List<user>();
            try
            {
                FilPin pp = new FilPin("%");
                DataTable dt = pp.ReadZoom(FilPin.TypeOfPin.TeachersPin, 0);
                for (int i = 0; i < dt.Rows.Count; i++)
                    ls.Add(new user() { username = dt.Rows[i]["Name"].ToString(), password = "" });
            }
            catch
            {
                MessageBox.Show("Δεν μπορώ να συνδεθω στην βάση !", "Σφάλμα....");
            }
            return ls;
        }

        /// <summary>
        /// The chosen user is kept in Program.global for the session and also written to record
        /// "xr002" through Update, with only id and name set on the object.
        /// </summary>
        public override void getUsers(string User)
        {
            Program.global.username = User;
            FilPin pp   = new AccessControlClassLibrary.BusinessObjects.FilPin();
            pp.Fields.id    = "xr002";
            pp.Fields.name  = User;
            pp.Update();
        }

        /// <summary>
        /// Callers read this list by position, so the order of the Add calls must stay fixed.
        /// Record "xr001" supplies entry s3, and the processor id and Windows information come from
        /// AlphaFramework.
        /// </summary>
        public override List<string> getProgramDetails()
        {
            List<string> ls = new List<string>();

            ls.Add("1234567890");                   //s0: License Key 
            ls.Add(this.Name);                      //s1: program Name
            ls.Add("Open");                         //s2: Status
            FilPin pp = new AccessControlClassLibrary.BusinessObjects.FilPin();
            pp.Read("xr001");
            ls.Add(pp.Fields.name);                //s3:
            ls.Add(System.Environment.MachineName);    // s4
            AlphaFramework alpha = new AlphaFramework();
            ls.Add(alpha.GetProcessorId());             // s5
            ls.Add(alpha.GetWindowsInfo());             // s6
            ls.Add(System.Windows.Forms.Application.ExecutablePath);     // s7

            return ls;

        }

        #region ReadFromSql / File

        /// <summary>
        /// Any source containing "HTTP" in any letter case, anywhere in the string, is fetched over
        /// the web; everything else is read as a local UTF-16 file. A file that cannot be read
        /// gives the same failure marker as the web. A null source throws here.
        /// </summary>
        public string ReadFile(string f)
        {
            // The check upper-cases the whole source with the current culture before searching, so
            // a local path that happens to contain "http" is also sent to WebRetrieve.
            if (f.ToUpper().IndexOf("HTTP") > -1)
                return (new AlphaFramework()).WebRetrieve(f);
            else
            {
                try
                {
                    // UTF-16 is the fallback encoding; a byte order mark in the file still decides
                    // how it is decoded.
                    return System.IO.File.ReadAllText(f, System.Text.UnicodeEncoding.Unicode);
                }
                catch
                {
                    return "xxxxxxx";
                }
            }
        }


        #endregion
    }
}
