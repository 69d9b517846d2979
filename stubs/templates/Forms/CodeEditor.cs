// Stands in for the maker's forms framework "templates": a window that shows a text file.
using System.IO;
using System.Windows.Forms;

namespace templates.Forms
{
    public class CodeEditor : Form
    {
        public TextBox textBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

        public CodeEditor(string path)
        {
            Text = path;
            Width = 600;
            Height = 400;
            textBox.Text = File.ReadAllText(path).Replace("\n", "\r\n");
            Controls.Add(textBox);
        }
    }
}
