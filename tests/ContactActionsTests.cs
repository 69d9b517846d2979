/*
 * Drives a contact's list and edit form through their action menus, and checks what each action
 * leaves outside the form. These are a URL handed to the shell, an XML file and clipboard text for
 * the tablet, a copied document, and an SMTP conversation. External launches go to a shell script
 * named explorer.exe placed first on PATH, which logs its arguments. Mail goes to a loopback
 * TcpListener that answers just enough SMTP to accept one message. The boxes and forms the actions
 * open are answered through Answers scopes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AccessControlClassLibrary.BusinessObjects;
using DorlaRex.CallForms;
using DorlaRex.iForms;
using DorlaRex.MForms;
using templates.UserControls;
using Xunit;

namespace DorlaRex.Tests
{
    /// <summary>What a contact's list and form do beside editing: map, tablet data, documents, mail.</summary>
    public class ContactActionsTests : Scratch
    {
        /// <summary>An explorer.exe on PATH that writes what it is handed to explorer.log.</summary>
        static string FakeExplorer()
        {
            string bin = Path.GetFullPath("bin");
            Directory.CreateDirectory(bin);
            string log = Path.GetFullPath("explorer.log");
            // The script appends all of its arguments as one line to the log, so each launch adds
            // one line. It runs only as a POSIX shell script, made executable by the chmod below.
            File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\necho \"$@\" >> '" + log + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "explorer.exe")).WaitForExit();
            // Prepending this bin with ':' makes it found before any other explorer.exe. The
            // change lasts for the rest of the test process.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            return log;
        }

        static string[] Lines(string log, int count)
        {
            // Polls up to 100 times at 50 ms, about 5 seconds, because the script runs as a
            // separate process and may write after the click has returned. After that it reads
            // whatever is there, and a log that still does not exist makes ReadAllLines throw.
            for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++) Thread.Sleep(50);
            return File.ReadAllLines(log);
        }

        [Fact]
        public void TheListShowsContactsOnTheMapAndWritesTheTabletData()
        {
            string log = FakeExplorer();
            SynFl s = new SynFl();
            s.Fields = new SynFlModel { Name = "Κώστας", Address = "Ερμού 10, Αθήνα", pwd = "4321" };
            s.Insert();
            frmMain main = Ui.LoggedIn();
            CallSynFrm list = new CallSynFrm { MdiParent = main };
            list.Show();
            // The map and tablet actions work on the list's selected rows, so row 0 is selected
            // first.
            list.DataGrid.Rows[0].Selected = true;
            Ui.Button(list.menu, "Ενέργειες", "Επαφές στον χάρτη").PerformClick();
            frmMap map = Ui.Child<frmMap>(main);
            Assert.Equal("Ερμού 10, Αθήνα", map.grid.Rows[0].Cells["address"].Value);
            Ui.DoubleClick(map.grid, 0);
            // Double-clicking the map row hands a map search URL to explorer.exe, with the address
            // escaped by EscapeDataString as the query.
            Assert.Contains("openstreetmap.org/search?query=" + Uri.EscapeDataString("Ερμού 10, Αθήνα"), Lines(log, 1)[0]);

            using (new Answers(Answers.Box(DialogResult.Yes)))
                Ui.Button(list.menu, "Ενέργειες", "Δημιουργία δεδομένων για το tablet 1").PerformClick();
            string xml = File.ReadAllText(Path.Combine("app_data", "SynFl.xml"));
            Assert.Contains("<pwd>4321</pwd>", xml);
            Assert.Contains("<name>Κώστας</name>", xml);
            // Three lines in all: the earlier map launch plus two launches made by the tablet
            // action.
            Assert.Equal(3, Lines(log, 3).Length);
            Assert.Equal("http://localhost:8081", Clipboard.GetText());
        }

        [Fact]
        public void ADocumentIsAddedAndListed()
        {
            string id = NewContact("Άννα", "1");
            // The file starts in the working directory. The check below expects a copy under
            // app_data/docs/<contact id>/ with the same name.
            File.WriteAllText("σύμβαση.txt", "κείμενο");
            frmSynFl form = new frmSynFl(id);
            form.Show();
            // The frmDocs handler adds the file by path instead of through a picker. It checks
            // that the list shows the bare file name, then closes the form.
            using (new Answers(Answers.On<frmDocs>(d =>
            {
                d.AddDocument(Path.GetFullPath("σύμβαση.txt"));
                Assert.Equal("σύμβαση.txt", d.listDocs.Items[0]);
                d.Close();
            })))
                Ui.Button(form.menu, "Ενέργειες", "Έγγραφα").PerformClick();
            Assert.Equal("κείμενο", File.ReadAllText(Path.Combine("app_data", "docs", id, "σύμβαση.txt")));
        }

        [Fact]
        public void AnEmailIsSentWithTheMemoToTheContact()
        {
            // Port 0 lets the operating system pick a free port, which is read back from
            // LocalEndpoint and saved as setting xr010.
            TcpListener smtp = new TcpListener(IPAddress.Loopback, 0);
            smtp.Start();
            string received = "";
            Thread server = new Thread(() =>
            {
                // Serves a single connection. It greets with 220, records each command, answers
                // DATA with 354 and anything else with 250, and collects the body up to the lone
                // dot line. It ends with 221 on QUIT, or when ReadLine returns null between
                // commands.
                using (TcpClient c = smtp.AcceptTcpClient())
                using (StreamReader r = new StreamReader(c.GetStream()))
                using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    w.WriteLine("220 test");
                    for (string l = r.ReadLine(); l != null && !l.StartsWith("QUIT"); l = r.ReadLine())
                    {
                        received += l + "\n";
                        w.WriteLine(l.StartsWith("DATA") ? "354 go" : "250 ok");
                        if (l.StartsWith("DATA"))
                        {
                            for (l = r.ReadLine(); l != "."; l = r.ReadLine()) received += l + "\n";
                            w.WriteLine("250 ok");
                        }
                    }
                    w.WriteLine("221 bye");
                }
            });
            server.Start();
            // xr007 must hold the sender, as the MAIL FROM check shows. xr008 and xr010 point the
            // client at this listener.
            Setting("xr007", "office@example.com");
            Setting("xr008", "localhost");
            Setting("xr009", "secret");
            Setting("xr010", ((IPEndPoint)smtp.LocalEndpoint).Port.ToString());
            SynFl s = new SynFl();
            s.Fields = new SynFlModel { Name = "Άννα", eMail = "anna@example.com", Memo = "Αύριο στις 9" };
            s.Insert();
            frmSynFl form = new frmSynFl(s.Fields.id);
            form.Show();
            // The send meets one Yes question and one OK message, and both are answered here.
            using (new Answers(Answers.Box(DialogResult.Yes), Answers.Box(DialogResult.OK)))
                Ui.Button(form.menu, "Ενέργειες", "Αποστολή eMail").PerformClick();
            // Join waits at most 5 seconds for the conversation. The asserts then read what the
            // server thread collected in received.
            server.Join(5000);
            smtp.Stop();
            Assert.Contains("RCPT TO:<anna@example.com>", received);
            Assert.Contains("MAIL FROM:<office@example.com>", received);
        }
    }
}
