/*
 * Builds attendance data for today and checks what each report window makes of it: the day sheet,
 * the absences report with its date range, and the current-status view opened from the main
 * toolStrip. It also saves settings through the options form and reads them back as pins, one pin
 * per setting id.
 */
using System;
using System.Windows.Forms;
using AccessControlClassLibrary.BusinessObjects;
using DorlaRex.iForms;
using DorlaRex.reportForms;
using templates.UserControls;
using Xunit;

namespace DorlaRex.Tests
{
    public class ReportsTests : Scratch
    {
        /// <summary>
        /// Inserts one time for the contact at the given hour of today, with a fresh Guid as id so
        /// repeated calls do not clash. The insert must succeed.
        /// </summary>
        static void Time(string contact, int hour, int inOut)
        {
            XroFl x = new XroFl();
            x.Fields.id = Guid.NewGuid().ToString();
            x.Fields.SynFlid.id = contact;
            x.Fields.dt = DateTime.Today.AddHours(hour);
            x.Fields.InOut = inOut;
            Assert.Equal("", x.Insert());
        }

        [Fact]
        public void EachReportShowsTheRowsOfTheDataMade()
        {
            string id = NewContact("Ελένη", "1");
            InOut io = new InOut();
            // Two Ins, at 8 and 9, and two Outs, at 13 and 16. The day sheet must show the
            // earliest In, 08:00:00, and the latest Out, 16:00:00, passing over the 9:00 In and
            // the 13:00 Out.
            Time(id, 8, io.In);
            Time(id, 9, io.In);
            Time(id, 13, io.Out);
            Time(id, 16, io.Out);
            Absences a = new Absences();
            // The absence runs from 17:00 today to two days from today.
            a.Fields = new AbsencesModel { id = "a1", SynId = new SynFlModel { id = id }, FilId = NewPin(FilPin.TypeOfPin.absencestypes, "Άδεια"),
                                           fdt = DateTime.Today.AddHours(17), ldt = DateTime.Today.AddDays(2), Description = "" };
            a.Insert();
            frmMain main = Ui.LoggedIn();
            ToolStripMenuItem reports = Ui.Item(main.viewMenu.DropDownItems, "Αναφορές");

            Ui.Item(reports.DropDownItems, "Παρουσιολόγιο").PerformClick();
            DataGridViewRow day = Ui.Child<FrmHmerologio>(main).grid.Rows[0];
            Assert.Equal("08:00:00", day.Cells["firstIn"].Value);
            Assert.Equal("16:00:00", day.Cells["lastOut"].Value);

            Ui.Item(reports.DropDownItems, "Άδειες - Απουσίες").PerformClick();
            FrmAdeies adeies = Ui.Child<FrmAdeies>(main);
            Assert.Equal("Άδεια", adeies.grid.Rows[0].Cells["type"].Value);
            // A range from day 3 to day 4 after today starts after the absence ends on day 2, so
            // the refreshed grid is empty.
            adeies.fromDate.Value = DateTime.Today.AddDays(3);
            adeies.toDate.Value = DateTime.Today.AddDays(4);
            adeies.showButton.PerformClick();
            Assert.Equal(0, adeies.grid.Rows.Count);

            DataGridViewRow now = null;
            // The last toolStrip item is the caption added at login. Its GenViewFrm lists the last
            // movement, the Out at 16:00, and the absence type in its first row.
            using (new Answers(Answers.On<GenViewFrm>(g => { now = g.grid.Rows[0]; g.Close(); })))
                main.toolStrip.Items[main.toolStrip.Items.Count - 1].PerformClick();
            Assert.Equal("Έξοδος", now.Cells["movement"].Value);
            Assert.Equal("16:00:00", now.Cells["time"].Value);
            Assert.Equal("Άδεια", now.Cells["absence"].Value);
        }

        [Fact]
        public void TheOptionsAreSaved()
        {
            frmMain main = Ui.LoggedIn();
            Ui.Item(main.toolsMenu.DropDownItems, "Επιλογές").PerformClick();
            optionsFrm options = Ui.Child<optionsFrm>(main);
            // xr005 already has a value before anything is saved here. RulesTests uses xr005 as
            // the source for the second tablet.
            Assert.Equal("http://localhost:8082/database.xml", Ui.Find<megaText>(options, "megaText_xr005").megaTextBox.Text);
            Ui.Find<megaText>(options, "megaText_xr001").megaTextBox.Text = "Αλφα ΑΕ";
            Ui.Find<megaText>(options, "megaText_xr010").megaTextBox.Text = "587";
            Ui.Save(options);
            // Each option is stored as a FilPin row whose id is the setting id and whose name
            // holds the value, so the port comes back as the text 587.
            FilPin p = new FilPin();
            p.Read("xr001");
            Assert.Equal("Αλφα ΑΕ", p.Fields.name);
            p.Read("xr010");
            Assert.Equal("587", p.Fields.name);
        }
    }
}
