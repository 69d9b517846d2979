using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorlaRex.iForms;
using templates.Forms;
using Xunit;

namespace DorlaRex.Tests
{
    /// <summary>
    /// Answers the windows that open while a modal loop runs: each step in turn waits for an open
    /// form it fits and acts on it. Message boxes are Mono forms; their captions are kept.
    /// </summary>
    public sealed class Answers : IDisposable
    {
        public sealed class Step
        {
            public Func<Form, bool> Fits;
            public Action<Form> Act;
        }

        readonly Timer timer = new Timer { Interval = 50 };
        readonly Queue<Step> steps;
        public static readonly List<string> Boxes = new List<string>();

        public Answers(params Step[] steps_)
        {
            Boxes.Clear();
            steps = new Queue<Step>(steps_);
            timer.Tick += (sender, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().Reverse().FirstOrDefault(o => o.Visible && steps.Count > 0 && steps.Peek().Fits(o));
                // Acted on later, so that a window the step opens has its own loop.
                if (f != null)
                {
                    Action<Form> act = steps.Dequeue().Act;
                    f.BeginInvoke(new Action(() => act(f)));
                }
            };
            timer.Start();
        }

        public static Step Box(DialogResult answer)
        {
            return new Step
            {
                Fits = f => f.GetType().Name == "MessageBoxForm",
                Act = f => { Boxes.Add(f.Text); f.DialogResult = answer; }
            };
        }

        public static Step On<T>(Action<T> act) where T : Form
        {
            return new Step { Fits = f => f is T, Act = f => act((T)f) };
        }

        public void Dispose()
        {
            timer.Stop();
            Assert.Empty(steps);
        }
    }

    public static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Save(frmMaster form)
        {
            form.menu.Items[0].PerformClick();
        }

        /// <summary>A double-click on the row, as the user makes it.</summary>
        public static void DoubleClick(DataGridView grid, int row)
        {
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        public static ToolStripMenuItem Item(ToolStripItemCollection items, string text)
        {
            return items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
        }

        public static ToolStripItem Button(ToolStrip strip, string text, string item)
        {
            return ((ToolStripDropDownItem)strip.Items.Cast<ToolStripItem>().First(i => i.Text == text)).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item);
        }

        /// <summary>The main window after the seed user logged in.</summary>
        public static frmMain LoggedIn()
        {
            frmMain main = new frmMain();
            using (new Answers(Answers.On<LoginForm>(l => l.DialogResult = DialogResult.OK)))
                main.Show();
            return main;
        }

        public static T Child<T>(Form main) where T : Form
        {
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }
    }
}
