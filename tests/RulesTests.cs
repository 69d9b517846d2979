/*
 * Checks the refusals and failure paths the forms keep. Records missing a required value are not
 * saved. A list's search responds to its two check boxes, and a list can be locked to one contact.
 * Tablet imports are tried from an unreachable URL, a missing file, a readable file and an
 * app_data folder that cannot be written. An aborted import still writes its log. Message boxes
 * are answered through Answers, and their captions, gathered in Answers.Boxes, tell which error
 * was shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AccessControlClassLibrary.BusinessObjects;
using DorlaRex.CallForms;
using DorlaRex.iForms;
using DorlaRex.MForms;
using templates.Forms;
using templates.UserControls;
using Xunit;

namespace DorlaRex.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RulesTests : Scratch
    {
        [Fact]
        public void AContactWithoutADepartmentOrAScheduleWithoutANumberIsNotSaved()
        {
            // The id new starts a blank contact. No department pin exists in this test, so the
            // save is refused and no contact row is written.
            frmSynFl contact = new frmSynFl("new");
            contact.Show();
            Ui.Find<megaText>(contact, "megaText_Name").megaTextBox.Text = "Ελένη";
            // Three OK answers are supplied for the boxes the failed save may raise. The first
            // box's caption must be the error caption.
            using (new Answers(Answers.Box(DialogResult.OK), Answers.Box(DialogResult.OK), Answers.Box(DialogResult.OK)))
                Ui.Save(contact);
            Assert.Equal("Προσοχή σφάλμα !", Answers.Boxes[0]);
            Assert.Empty(new SynFl().ReadZoom("CallSynFrm").Rows);

            // A Dates pin exists, so the schedule is refused only because sDelay holds a word
            // instead of a number.
            NewPin(FilPin.TypeOfPin.Dates, "Πρωινό");
            frmWorH schedule = new frmWorH("new");
            schedule.Show();
            Ui.Find<megaText>(schedule, "megaText_sDelay").megaTextBox.Text = "δέκα";
            using (new Answers(Answers.Box(DialogResult.OK)))
                Ui.Save(schedule);
            Assert.Empty(new WorH().ReadZoom("CallWorH").Rows);
        }

        [Fact]
        public void TheListSearchesByItsTextAndAllIgnoresIt()
        {
            NewContact("Άννα", "1");
            NewContact("Γιώργος", "2");
            CallSynFrm list = new CallSynFrm();
            list.Show();
            // Before either check box is ticked, typing does not narrow the list, and both rows
            // stay. checkBox1 turns the search on, and checkBox2 then shows all rows whatever the
            // text.
            list.searchBox.Text = "Γιώ";
            Assert.Equal(2, list.DataGrid.Rows.Count);
            list.checkBox1.Checked = true;
            list.searchBox.Text = "Άνν";
            Assert.Equal("Άννα", list.DataGrid.Rows.Cast<DataGridViewRow>().Single().Cells["name"].Value);
            list.checkBox2.Checked = true;
            Assert.Equal(2, list.DataGrid.Rows.Count);

            list.DataGrid.Rows[0].Selected = true;
            // No declines the delete, so both rows remain.
            using (new Answers(Answers.Box(DialogResult.No)))
                list.deleteMenuItem.PerformClick();
            Assert.Equal(2, list.DataGrid.Rows.Count);
        }

        [Fact]
        public void AListLockedToAContactShowsItsTimesAndStartsANewOneWithIt()
        {
            string anna = NewContact("Άννα", "1");
            string other = NewContact("Γιώργος", "2");
            // One time for each contact, with no direction set, so the locked list has another
            // contact's row to leave out.
            foreach (string c in new[] { anna, other })
            {
                XroFl x = new XroFl();
                x.Fields.id = Guid.NewGuid().ToString();
                x.Fields.SynFlid.id = c;
                x.Fields.dt = DateTime.Now;
                x.Insert();
            }
            // Locked to one contact, the list shows only that contact's time and disables
            // searchBox.
            CallXorFrm list = new CallXorFrm(anna);
            list.Show();
            Assert.Equal(anna, list.DataGrid.Rows.Cast<DataGridViewRow>().Single().Cells["SynFlId"].Value);
            Assert.False(list.searchBox.Enabled);
            // The new item of the locked list opens frmXorFl with the contact already picked in
            // megaFind_SynId.
            using (new Answers(Answers.On<frmXorFl>(f =>
            {
                Assert.Equal("Άννα", Ui.Find<megaFind>(f, "megaFind_SynId").megaDisplay.Text);
                f.Close();
            })))
                list.newMenuItem.PerformClick();
        }

        [Fact]
        public void AnUnreachableTabletIsToldAndAFileSourceIsRead()
        {
            frmMain main = Ui.LoggedIn();
            // Port 1 on localhost gives an unreachable source. After Yes starts the import and OK
            // dismisses the message, no window is opened.
            Setting("xr004", "http://localhost:1/database.xml");
            using (new Answers(Answers.Box(DialogResult.Yes), Answers.Box(DialogResult.OK)))
                Ui.Item(main.toolsMenu.DropDownItems, "Εισαγωγή απο Tablet 1").PerformClick();
            Assert.Empty(main.MdiChildren);
            Setting("xr004", Path.GetFullPath("missing.xml"));
            using (new Answers(Answers.Box(DialogResult.Yes), Answers.Box(DialogResult.OK)))
                Ui.Item(main.toolsMenu.DropDownItems, "Εισαγωγή απο Tablet 1").PerformClick();
            // For a missing file, the second box, the one after the Yes question, carries this
            // caption, and again no window opens.
            Assert.Equal("Προσοχή !", Answers.Boxes[1]);
            Assert.Empty(main.MdiChildren);

            // The tablet file is written as UTF-16 (Encoding.Unicode) and holds one XroFlModel
            // with pw 1, which CallImport lists.
            File.WriteAllText("tablet.xml", "<ArrayOfXroFlModel><XroFlModel><dt>2026-12-01T08:00:05</dt><pw>1</pw><io>In</io></XroFlModel></ArrayOfXroFlModel>", Encoding.Unicode);
            Setting("xr004", Path.GetFullPath("tablet.xml"));
            using (new Answers(Answers.Box(DialogResult.Yes)))
                Ui.Item(main.toolsMenu.DropDownItems, "Εισαγωγή απο Tablet 1").PerformClick();
            Assert.Equal("1", Ui.Child<CallImport>(main).DataGrid.Rows[0].Cells["pw"].Value);

            // The tablet's data cannot be written to app_data.
            File.Delete(Path.Combine("app_data", "database.xml"));
            // A directory with the file's name makes any write to app_data/database.xml fail.
            Directory.CreateDirectory(Path.Combine("app_data", "database.xml"));
            // Tablet 2 reads its source from xr005, as Tablet 1 reads xr004.
            Setting("xr005", Path.GetFullPath("tablet.xml"));
            using (new Answers(Answers.Box(DialogResult.Yes), Answers.Box(DialogResult.OK)))
                Ui.Item(main.toolsMenu.DropDownItems, "Εισαγωγή απο Tablet 2").PerformClick();
            Assert.Equal("Σφάλμα !", Answers.Boxes[1]);
        }

        [Fact]
        public void AbortStopsTheImportAndTheLogIsStillWritten()
        {
            // Two rows, pw 7 and pw 8, so an abort after the first row leaves the second one
            // unwritten.
            File.WriteAllText("tablet.xml", "<ArrayOfXroFlModel>" +
                "<XroFlModel><dt>2026-12-01T08:00:05</dt><pw>7</pw><io>In</io></XroFlModel>" +
                "<XroFlModel><dt>2026-12-01T09:00:05</dt><pw>8</pw><io>In</io></XroFlModel></ArrayOfXroFlModel>", Encoding.Unicode);
            frmMain main = Ui.LoggedIn();
            Setting("xr004", Path.GetFullPath("tablet.xml"));
            using (new Answers(Answers.Box(DialogResult.Yes)))
                Ui.Item(main.toolsMenu.DropDownItems, "Εισαγωγή απο Tablet 1").PerformClick();
            CallImport import = Ui.Child<CallImport>(main);
            import.DataGrid.SelectAll();
            // Yes starts the import and Abort answers the next box. Only one line beginning
            // Εγγραφή: may reach import.log. The CodeEditor that opens afterwards is closed so the
            // click can finish.
            using (new Answers(Answers.Box(DialogResult.Yes), Answers.Box(DialogResult.Abort),
                               Answers.On<CodeEditor>(c => c.Close())))
                Ui.Button(import.menu, "Ενέργειες", "Εισαγωγή δεδομένων απο το tablet 1").PerformClick();
            string log = File.ReadAllText(Path.Combine("app_data", "import.log"));
            Assert.Single(log.Split('\n'), l => l.StartsWith("Εγγραφή:"));
        }
    }
}
