/*
 * Exercises the business objects directly, with no forms. Insert, Read and Update return an empty
 * string on success and an error text on failure, and ReadZoom returns a DataTable filtered by the
 * find text given to the constructor. The zoom rows carry descriptions joined in from the linked
 * contact or pin, and the lists rely on those columns. Rows are made through the objects
 * themselves or through Scratch's NewContact and NewPin helpers, and then read back.
 */
using System;
using System.Data;
using System.Linq;
using AccessControlClassLibrary.BusinessObjects;
using Xunit;

namespace DorlaRex.Tests
{
    public class BusinessObjectsTests : Scratch
    {
        [Fact]
        public void ReadOfAMissingIdAndASecondInsertGiveAnErrorText()
        {
            // A missing id makes Read return an error text rather than throw. Inserting the same
            // id x1 a second time fails the same way, so ids must be unique.
            Assert.NotEqual("", new SynFl().Read("nobody"));
            XroFl x = new XroFl();
            x.Fields.id = "x1";
            Assert.Equal("", x.Insert());
            Assert.NotEqual("", x.Insert());
        }

        [Fact]
        public void ReadonlypwdFindsTheContactOfAPwd()
        {
            string id = NewContact("Μαρία", "1234");
            // Readonlypwd maps a password to the id of the contact that has it, and gives an empty
            // string when no contact has that password.
            Assert.Equal(id, new SynFl().Readonlypwd("1234"));
            Assert.Equal("", new SynFl().Readonlypwd("9999"));
        }

        [Fact]
        public void CountReadSeesTheSameDirectionOnly()
        {
            string id = NewContact("Νίκος", "11");
            DateTime dt = new DateTime(2026, 12, 1, 8, 0, 5);
            XroFl x = new XroFl();
            x.Fields.id = "t1";
            x.Fields.SynFlid.id = id;
            x.Fields.dt = dt;
            x.Fields.InOut = new InOut().In;
            Assert.Equal("", x.Insert());
            // The count read must match contact, time and direction together. With one In row at
            // dt, asking for In gives 1, and asking for Out at the same contact and time gives 0.
            Assert.Equal(1, new XroFl().Read(id, dt, new InOut().In));
            Assert.Equal(0, new XroFl().Read(id, dt, new InOut().Out));
            // Reading the row back by id also fills the linked contact's Name, not only its id.
            Assert.Equal("", x.Read("t1"));
            Assert.Equal("Νίκος", x.Fields.SynFlid.Name);
        }

        [Fact]
        public void ReadZoomFiltersByFindAndFillsDescriptions()
        {
            string a = NewContact("Άννα", "1");
            NewContact("Γιώργος", "2");
            // The find text narrows the contact zoom, so a prefix of one name leaves one of the
            // two contacts. The row also carries the department's description, not only its id.
            DataTable contacts = new SynFl("Άνν").ReadZoom("CallSynFrm");
            Assert.Single(contacts.Rows);
            Assert.Equal("Λογιστήριο", contacts.Rows[0]["DepartmentDescription"]);

            XroFl x = new XroFl();
            x.Fields.id = "t1";
            x.Fields.SynFlid.id = a;
            x.Fields.dt = new DateTime(2026, 12, 1, 8, 0, 0);
            x.Fields.InOut = new InOut().Out;
            x.Insert();
            // Built with a contact id, the times zoom returns that contact's row, with the
            // contact's name in SynFlDescription and dt unchanged. The other contact has no times,
            // so its zoom is empty.
            DataTable times = new XroFl(a).ReadZoom("CallXorFrm");
            Assert.Single(times.Rows);
            Assert.Equal("Άννα", times.Rows[0]["SynFlDescription"]);
            Assert.Equal(x.Fields.dt, times.Rows[0]["dt"]);
            Assert.Empty(new XroFl("Γιώργος").ReadZoom("CallXorFrm").Rows);

            Absences ab = new Absences();
            // The absence type is a pin of type absencestypes, and its name comes back in the
            // FilDescription column.
            ab.Fields = new AbsencesModel { id = "a1", SynId = new SynFlModel { id = a }, FilId = NewPin(FilPin.TypeOfPin.absencestypes, "Ασθένεια"),
                                            fdt = new DateTime(2026, 12, 2), ldt = new DateTime(2026, 12, 3) };
            ab.Insert();
            DataTable absences = new Absences(a).ReadZoom("CallAbsences");
            Assert.Equal("Ασθένεια", Assert.Single(absences.Rows.Cast<DataRow>())["FilDescription"]);
            Assert.Empty(new Absences("Γιώργος").ReadZoom("CallAbsences").Rows);

            WorH w = new WorH();
            // The schedule zoom matches against the Dates pin's description. A prefix finds the
            // schedule and a different shift name finds none.
            w.Fields = new WorHModel { id = "w1", Dates = NewPin(FilPin.TypeOfPin.Dates, "Πρωινό"), sDelay = 15, Sxolia = "" };
            w.Insert();
            Assert.Equal("Πρωινό", new WorH("Πρω").ReadZoom("CallWorH").Rows[0]["DatesDescription"]);
            Assert.Empty(new WorH("Απογευματινό").ReadZoom("CallWorH").Rows);

            // The pin zoom matches its pattern only within the given pin type: the same pattern
            // under Department finds no rows.
            Assert.Single(new FilPin("Ασθ%").ReadZoom(FilPin.TypeOfPin.absencestypes, 0).Rows);
            Assert.Empty(new FilPin("Ασθ%").ReadZoom(FilPin.TypeOfPin.Department, 0).Rows);
        }

        [Fact]
        public void LoginUpdateOfXr002LeavesTheUserList()
        {
            FilPin pp = new FilPin();
            pp.Fields.id = "xr002";
            pp.Fields.name = "admin";
            // Updating the existing settings row xr002 succeeds. The TeachersPin zoom with a
            // match-all pattern still returns exactly one row, named admin, so the update added no
            // second user.
            Assert.Equal("", pp.Update());
            DataTable users = new FilPin("%").ReadZoom(FilPin.TypeOfPin.TeachersPin, 0);
            Assert.Equal("admin", Assert.Single(users.Rows.Cast<DataRow>())["name"]);
            pp.Read("xr002");
            Assert.Equal("admin", pp.Fields.name);
        }
    }
}
