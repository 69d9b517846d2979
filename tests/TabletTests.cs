/*
 * Drives the tablet import end to end against a local HttpListener that answers every request with
 * the same three XML rows and records the path of any DELETE. The constructor starts the listener
 * on a background thread and saves its URL as setting xr004 before a test opens the import. Each
 * test clicks through the main form, answers dialogs in order through Answers, then checks the
 * saved XroFl records, the import log or the DELETE path.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AccessControlClassLibrary.BusinessObjects;
using DorlaRex.CallForms;
using DorlaRex.iForms;
using DorlaRex.MForms;
using templates.Forms;
using Xunit;

namespace DorlaRex.Tests
{
    /// <summary>The tablet's data served over HTTP, as a tablet gives it: GET the rows, DELETE them.</summary>
    public class TabletTests : Scratch, IDisposable
    {
        /// <summary>
        /// The first two rows are identical, so one must be refused as a duplicate; pwd 9999
        /// belongs to no contact created by the tests.
        /// </summary>
        const string Rows = "<ArrayOfXroFlModel>" +
                            "<XroFlModel><dt>2026-12-01T08:00:05</dt><pw>1234</pw><io>In</io></XroFlModel>" +
                            "<XroFlModel><dt>2026-12-01T08:00:05</dt><pw>1234</pw><io>In</io></XroFlModel>" +
                            "<XroFlModel><dt>2026-12-01T16:30:00</dt><pw>9999</pw><io>Out</io></XroFlModel>" +
                            "</ArrayOfXroFlModel>";
        readonly HttpListener tablet = new HttpListener();
        string deleted = "";

        public TabletTests()
        {
            // A random port lowers the chance of clashing with a port still in use; a clash would
            // make Start throw.
            int port = new Random().Next(20000, 40000);
            tablet.Prefixes.Add("http://localhost:" + port + "/");
            tablet.Start();
            new Thread(() =>
            {
                while (tablet.IsListening)
                {
                    HttpListenerContext c;
                    // GetContext throws once Stop is called, which ends the loop and the thread.
                    try { c = tablet.GetContext(); } catch { return; }
                    // Every method gets the same body; only a DELETE also records its path.
                    if (c.Request.HttpMethod == "DELETE") deleted = c.Request.Url.AbsolutePath;
                    byte[] body = Encoding.UTF8.GetBytes(Rows);
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
            Setting("xr004", "http://localhost:" + port + "/database.xml");
        }

        /// <summary>
        /// Listing IDisposable again on this class maps the interface to this method, so it runs
        /// instead of the base one; stopping the listener first lets the thread end before the
        /// directory is deleted.
        /// </summary>
        public new void Dispose()
        {
            tablet.Stop();
            base.Dispose();
        }

        CallImport OpenTablet1(frmMain main)
        {
            using (new Answers(Answers.Box(DialogResult.Yes)))
                Ui.Item(main.toolsMenu.DropDownItems, "Εισαγωγή απο Tablet 1").PerformClick();
            return Ui.Child<CallImport>(main);
        }

        [Fact]
        public void TabletRowsAreImportedRefusingADuplicateAndAnUnknownPwd()
        {
            string id = NewContact("Μαρία", "1234");
            CallImport import = OpenTablet1(Ui.LoggedIn());
            import.DataGrid.SelectAll();
            // Answers are consumed in the order the import asks: Yes, Ignore, closing the
            // CodeEditor when it opens, then OK.
            using (new Answers(Answers.Box(DialogResult.Yes), Answers.Box(DialogResult.Ignore),
                               Answers.On<CodeEditor>(c => c.Close()), Answers.Box(DialogResult.OK)))
                Ui.Button(import.menu, "Ενέργειες", "Εισαγωγή δεδομένων απο το tablet 1").PerformClick();
            // Only pwd 1234 matches Μαρία, and its two identical rows give exactly one record at
            // 08:00:05.
            Assert.Equal(1, new XroFl().Read(id, new DateTime(2026, 12, 1, 8, 0, 5), new InOut().In));
            Assert.Single(new XroFl("").ReadZoom("CallXorFrm").Rows);
            string log = File.ReadAllText(Path.Combine("app_data", "import.log"));
            Assert.Contains("Records : 3", log);
            Assert.Contains("Κωδικός:9999 Ώρα:", log);
            Assert.Contains("01/12/2026 16:30:00", log);
            // With three records read and one saved, exactly two log lines begin with Εγγραφή:.
            Assert.Equal(2, log.Split('\n').Count(l => l.StartsWith("Εγγραφή:")));

            using (new Answers(Answers.Box(DialogResult.Yes), Answers.Box(DialogResult.OK)))
                Ui.Button(import.menu, "Ενέργειες", "Διαγραφή δεδομένων στο Tablet 1").PerformClick();
            Assert.Equal("/database.xml", deleted);
            // Index 1 is the second dialog shown during the delete, after the Yes confirmation.
            Assert.Equal("Ενημέρωση", Answers.Boxes[1]);
        }

        [Fact]
        public void OneTabletRowIsSavedThroughFrmImport()
        {
            string id = NewContact("Μαρία", "1234");
            frmMain main = Ui.LoggedIn();
            CallImport import = OpenTablet1(main);
            // Row 2 is the 16:30 Out row with pwd 9999, which matches no contact, so the contact
            // id is typed into megaFind_SynId by hand before saving.
            Ui.DoubleClick(import.DataGrid, 2);
            frmImport row = Ui.Child<frmImport>(main);
            Ui.Find<templates.UserControls.megaFind>(row, "megaFind_SynId").megaTextBox.Text = id;
            Ui.Save(row);
            XroFl x = new XroFl();
            Assert.Equal(1, x.Read(id, new DateTime(2026, 12, 1, 16, 30, 0), new InOut().Out));
        }
    }
}
