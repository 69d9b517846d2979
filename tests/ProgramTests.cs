/*
 * Runs the main window and the edit forms end to end for login, contacts, times, absences and
 * schedules. For each, a record is made through its list, filled in and saved, then checked in the
 * list grid; some records are also deleted. Most flows also open a form directly with the id NEW,
 * to show that it saves a new record too. Ui finds menu items, MDI children and named controls.
 * Answers supplies the clicks for login forms, message boxes and child lists.
 */
using System;
using System.Data;
using System.Linq;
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
    public class ProgramTests : Scratch
    {
        [Fact]
        public void LoginRefusesAWrongPasswordAndTheCaptionShowsTheUser()
        {
            frmMain main = new frmMain();
            // LoginForm.Ask shows the form again after a wrong password, so two LoginForm answers
            // surround the one error box. The second answer, with an empty password, is accepted
            // for the user the list selects first, admin.
            using (new Answers(Answers.On<LoginForm>(l => { l.password.Text = "x"; l.ok.PerformClick(); }),
                               Answers.Box(DialogResult.OK),
                               Answers.On<LoginForm>(l => { l.password.Text = ""; l.ok.PerformClick(); })))
                main.Show();
            Assert.Single(Answers.Boxes);
            Assert.Equal("admin", templates.GlobalData.Current.username);
            // The caption added after login is the last toolStrip item. ReportsTests clicks that
            // same item to open the current-status view.
            Assert.Equal("admin - Εταιρεία", main.toolStrip.Items[main.toolStrip.Items.Count - 1].Text);
            main.Close();

            frmMain cancelled = new frmMain();
            // Cancelling makes Ask return null, so OnLoad queues Close through BeginInvoke.
            // DoEvents runs the queued call, and only then is the form disposed.
            using (new Answers(Answers.On<LoginForm>(l => l.cancel.PerformClick())))
                cancelled.Show();
            Application.DoEvents();
            Assert.True(cancelled.IsDisposed);
        }

        [Fact]
        public void AContactIsSavedThroughItsFormListedAndDeleted()
        {
            // The form picks up these pins without any being chosen, as the DepartmentDescription
            // check below shows. Without a department, RulesTests shows the contact is refused.
            NewPin(FilPin.TypeOfPin.Store, "Κέντρο");
            NewPin(FilPin.TypeOfPin.Position, "Ταμίας");
            NewPin(FilPin.TypeOfPin.Department, "Λογιστήριο");
            frmMain main = Ui.LoggedIn();
            Ui.Item(main.fileMenu.DropDownItems, "Επαφές").PerformClick();
            CallSynFrm list = Ui.Child<CallSynFrm>(main);
            // The list's new item opens frmSynFl as an MDI child of main.
            list.newMenuItem.PerformClick();
            frmSynFl form = Ui.Child<frmSynFl>(main);
            Ui.Find<megaText>(form, "megaText_Name").megaTextBox.Text = "Ελένη";
            // Ui.Save leaves the list already reloaded, so row 0 holds the saved name and the
            // joined department description.
            Ui.Save(form);
            Assert.Equal("Ελένη", list.DataGrid.Rows[0].Cells["name"].Value);
            Assert.Equal("Λογιστήριο", list.DataGrid.Rows[0].Cells["DepartmentDescription"].Value);

            list.DataGrid.Rows[0].Selected = true;
            // Yes confirms the delete, and the grid reloads empty.
            using (new Answers(Answers.Box(DialogResult.Yes)))
                list.deleteMenuItem.PerformClick();
            Assert.Equal(0, list.DataGrid.Rows.Count);

            // NEW in upper case, unlike the new used in RulesTests, also starts a new record. With
            // the first contact deleted, exactly one row remains.
            frmSynFl upper = new frmSynFl("NEW") { MdiParent = main };
            upper.Show();
            Ui.Find<megaText>(upper, "megaText_Name").megaTextBox.Text = "Νίκος";
            Ui.Save(upper);
            Assert.Single(new SynFl().ReadZoom("CallSynFrm").Rows);
            main.Close();
        }

        [Fact]
        public void ATimeIsSavedWithTheContactPickedThroughMegaFind()
        {
            string id = NewContact("Πέτρος", "5");
            frmMain main = Ui.LoggedIn();
            Ui.Item(main.editMenu.DropDownItems, "Χρόνοι Εισόδων κ Εξόδων").PerformClick();
            CallXorFrm list = Ui.Child<CallXorFrm>(main);
            list.newMenuItem.PerformClick();
            frmXorFl form = Ui.Child<frmXorFl>(main);
            megaFind find = Ui.Find<megaFind>(form, "megaFind_SynId");
            // megaButton opens CallSynFrm as a picker, and a double-click on its first row fills
            // megaTextBox with the id and megaDisplay with the name. On save, frmMaster.UpdateBtn
            // builds a new SynFlid object holding only that text in its ValueMember property.
            using (new Answers(Answers.On<CallSynFrm>(l => Ui.DoubleClick(l.DataGrid, 0))))
                find.megaButton.PerformClick();
            Assert.Equal(id, find.megaTextBox.Text);
            Assert.Equal("Πέτρος", find.megaDisplay.Text);
            // The radio button chooses the direction, which the list shows as InOutDescription.
            Ui.Find<RadioButton>(form, "radioButton_Out").Checked = true;
            Ui.Save(form);
            Assert.Equal("Πέτρος", list.DataGrid.Rows[0].Cells["SynFlDescription"].Value);
            Assert.Equal("Έξοδος", list.DataGrid.Rows[0].Cells["InOutDescription"].Value);
            // Built with NEW and a contact id, the form starts a second time for that contact and
            // can be saved unchanged. The zoom with an empty find text then lists both rows.
            frmXorFl upper = new frmXorFl("NEW", id) { MdiParent = main };
            upper.Show();
            Ui.Save(upper);
            Assert.Equal(2, new XroFl("").ReadZoom("CallXorFrm").Rows.Count);
            main.Close();
        }

        [Fact]
        public void AnAbsenceIsSavedFromTheContactsTabListedAndDeleted()
        {
            string id = NewContact("Άννα", "1");
            NewPin(FilPin.TypeOfPin.absencestypes, "Ασθένεια");
            frmMain main = Ui.LoggedIn();
            frmSynFl form = new frmSynFl(id) { MdiParent = main };
            form.Show();
            // The absences detail sits on the second tab. Item 0 of megaMenu adds an absence and
            // item 1 deletes the selected row.
            form.tabControl1.SelectedIndex = 1;
            megaDetail detail = Ui.Find<megaDetail>(form, "megaDetail_adeies");
            // frmAbsences is saved as soon as it opens. Its absence type defaults to the
            // absencestypes pin made above, as the FilDescription check shows.
            using (new Answers(Answers.On<frmAbsences>(a => Ui.Save(a))))
                detail.megaMenu.Items[0].PerformClick();
            Assert.Equal("Ασθένεια", detail.megaGridView.Rows[0].Cells["FilDescription"].Value);

            // A CallAbsences list locked to the contact shows the contact's name in
            // SynDescription.
            CallAbsences list = new CallAbsences(id) { MdiParent = main };
            list.Show();
            Assert.Equal("Άννα", list.DataGrid.Rows[0].Cells["SynDescription"].Value);

            detail.megaGridView.Rows[0].Selected = true;
            detail.megaMenu.Items[1].PerformClick();
            Assert.Equal(0, detail.megaGridView.Rows.Count);
            // The business object's zoom confirms that the row is gone from storage, not only from
            // the grid.
            Assert.Empty(new Absences(id).ReadZoom("CallAbsences").Rows);
            main.Close();
        }

        [Fact]
        public void AScheduleIsSavedWithAPinAddedThroughItsList()
        {
            frmMain main = Ui.LoggedIn();
            Ui.Item(main.toolsMenu.DropDownItems, "Ωράρια").PerformClick();
            CallWorH list = Ui.Child<CallWorH>(main);
            list.newMenuItem.PerformClick();
            frmMaster form = Ui.Child<frmWorH>(main);
            // CallPinFrm is answered twice. The first time its new item opens frmPinFl, which
            // saves the pin. The second time the list shows that pin in row 0 and is closed. The
            // schedule saved afterwards takes it as its Dates.
            using (new Answers(Answers.On<CallPinFrm>(l => l.newMenuItem.PerformClick()),
                               Answers.On<frmPinFl>(p => { Ui.Find<megaText>(p, "megaText_name").megaTextBox.Text = "Πρωινό"; Ui.Save(p); }),
                               Answers.On<CallPinFrm>(l => { Assert.Equal("Πρωινό", l.DataGrid.Rows[0].Cells["name"].Value); l.Close(); })))
                Ui.Button(form.menu, "Ρυθμίσεις", "Τμήματα").PerformClick();
            Ui.Save(form);
            Assert.Equal("Πρωινό", list.DataGrid.Rows[0].Cells["DatesDescription"].Value);
            // The schedule form's default delay of 15 comes back as a long, so the expected value
            // is written 15L.
            Assert.Equal(15L, list.DataGrid.Rows[0].Cells["sDelay"].Value);
            DataGridViewCell end = list.DataGrid.Rows[0].Cells["dte"];
            // The dte column displays as ddd dd/MM/yyyy. Comparing against the cell value's own
            // ToString keeps the check independent of the day it runs.
            Assert.Equal(((DateTime)end.Value).ToString("ddd dd/MM/yyyy"), end.FormattedValue);
            frmWorH upper = new frmWorH("NEW") { MdiParent = main };
            upper.Show();
            Ui.Save(upper);
            // The form opened with NEW saves a second schedule unchanged.
            Assert.Equal(2, new WorH().ReadZoom("CallWorH").Rows.Count);
            main.Close();
        }
    }
}
