// Stands in for the maker's helper library "alphaFrameWork": grid binding, grid titles, combo
// selection, mail, web retrieval and what the machine tells of itself.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace alphaFrameWork
{
    public class AlphaFramework
    {
        /// <summary>The column at each index of names shows that field of table under its title;
        /// a title "Visible=False" hides it.</summary>
        public void Bind(DataGridView grid, DataTable table, List<object> columns, List<string> names, List<string> titles)
        {
            grid.AutoGenerateColumns = false;
            grid.DataSource = null;
            grid.Columns.Clear();
            for (int i = 0; i < names.Count; i++)
            {
                DataGridViewColumn column = (DataGridViewColumn)columns[i];
                column.Name = names[i];
                column.DataPropertyName = names[i];
                column.HeaderText = titles[i];
                column.Visible = titles[i] != "Visible=False";
                grid.Columns.Add(column);
            }
            grid.DataSource = table;
        }

        /// <summary>The titles stored for key, one a line in app_data\grid_key.txt, replace the
        /// defaults where a line is not empty.</summary>
        public List<string> customizationforGrid(List<string> titles, string key)
        {
            string file = Path.Combine("app_data", "grid_" + key + ".txt");
            if (!File.Exists(file)) return titles;
            string[] stored = File.ReadAllLines(file);
            return titles.Select((t, i) => i < stored.Length && stored[i].Length > 0 ? stored[i] : t).ToList();
        }

        public void setSI_Combos(ComboBox combo, string value)
        {
            if (value.Length > 0) combo.SelectedValue = value;
        }

        public string getStr(DataGridView grid, bool all)
        {
            return "\n\nΕπιλεγμένες εγγραφές : " + grid.SelectedRows.Count;
        }

        public bool SendEmail(string to, string subject, string body, string from, string password, string smtp, int port)
        {
            try
            {
                using (SmtpClient client = new SmtpClient(smtp, port) { Credentials = new NetworkCredential(from, password) })
                    client.Send(new MailMessage(from, to, subject, body));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>The page as text, or "xxxxxxx" when it cannot be had.</summary>
        public string WebRetrieve(string url)
        {
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                    return client.DownloadString(url);
            }
            catch
            {
                return "xxxxxxx";
            }
        }

        public string GetProcessorId()
        {
            string id = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
            if (id == null && File.Exists("/proc/cpuinfo"))
                id = File.ReadAllLines("/proc/cpuinfo").Where(l => l.StartsWith("model name")).Select(l => l.Split(':')[1].Trim()).FirstOrDefault();
            return id ?? Environment.ProcessorCount + " CPU";
        }

        public string GetWindowsInfo()
        {
            return Environment.OSVersion.ToString();
        }
    }
}
