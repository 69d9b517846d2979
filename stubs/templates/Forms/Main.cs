// Stands in for the maker's forms framework "templates": the MDI main window and its login.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace templates.Forms
{
    public class Main : Form
    {
        public string BO;
        public string EXE;
        public MenuStrip menuStrip = new MenuStrip();
        public ToolStripMenuItem fileMenu = new ToolStripMenuItem("Αρχείο");
        public ToolStripMenuItem editMenu = new ToolStripMenuItem("Επεξεργασία");
        public ToolStripMenuItem viewMenu = new ToolStripMenuItem("Προβολή");
        public ToolStripMenuItem toolsMenu = new ToolStripMenuItem("Εργαλεία");
        public ToolStripMenuItem helpMenu = new ToolStripMenuItem("Βοήθεια");
        public ToolStrip toolStrip = new ToolStrip();

        public Main()
        {
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            helpMenu.DropDownItems.Add("Πληροφορίες", null, (sender, e) => MessageBox.Show(string.Join("\n", getProgramDetails()), Text));
            menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, editMenu, viewMenu, toolsMenu, helpMenu });
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string name = new LoginForm().Ask(setUsers());
            if (name == null)
            {
                BeginInvoke(new Action(Close));
                return;
            }
            getUsers(name);
            CustomizeMenu();
        }

        public virtual void CustomizeMenu()
        {
            fileMenu.DropDownItems.Add("Έξοδος", null, (sender, e) => Close());
        }

        public virtual List<user> setUsers() { return new List<user>(); }
        public virtual void getUsers(string User) { }
        public virtual List<string> getProgramDetails() { return new List<string>(); }
    }

    /// <summary>Asks for a user and the password, until they match or the user cancels.</summary>
    public class LoginForm : Form
    {
        public ComboBox users = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        public TextBox password = new TextBox { Dock = DockStyle.Top, PasswordChar = '*' };
        public Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        public Button cancel = new Button { Text = "Ακύρωση", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

        public LoginForm()
        {
            Text = "Σύνδεση χρήστη";
            Height = 150;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { cancel, ok, password, users });
            AcceptButton = ok;
            CancelButton = cancel;
            ActiveControl = password;
        }

        /// <summary>The name of the user who logged in, null when the login was cancelled.</summary>
        public string Ask(List<user> list)
        {
            users.DataSource = list.Select(u => u.username).ToList();
            while (ShowDialog() == DialogResult.OK)
            {
                user chosen = list.FirstOrDefault(u => u.username == users.Text);
                if (chosen != null && chosen.password == password.Text) return chosen.username;
                MessageBox.Show("Λάθος κωδικός !", Text);
                password.Text = "";
            }
            return null;
        }
    }
}
