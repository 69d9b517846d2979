// Stands in for the maker's forms framework "templates": the labelled input controls that
// frmMaster binds by their datafield.
using System;
using System.Windows.Forms;

namespace templates.UserControls
{
    public class megaControl : UserControl
    {
        public Label megaLabel = new Label { Dock = DockStyle.Top, Height = 16 };

        public megaControl()
        {
            Height = 46;
            Controls.Add(megaLabel);
        }

        /// <summary>The name of the fields property this control shows.</summary>
        public string datafield { get; set; }
        public string Text_Label { get { return megaLabel.Text; } set { megaLabel.Text = value; } }

        /// <summary>Adds the input under the label.</summary>
        protected void AddInput(Control input)
        {
            input.Dock = DockStyle.Top;
            Controls.Add(input);
            input.BringToFront();
        }
    }

    public class megaText : megaControl
    {
        public TextBox megaTextBox = new TextBox();

        public megaText() { AddInput(megaTextBox); }

        public string Text_Textbox { get { return megaTextBox.Text; } set { megaTextBox.Text = value; } }
        public int Text_MaxLength { get { return megaTextBox.MaxLength; } set { megaTextBox.MaxLength = value; } }
        public bool Text_Multiline { get { return megaTextBox.Multiline; } set { megaTextBox.Multiline = value; } }
        public ScrollBars Text_ScrollBars { get { return megaTextBox.ScrollBars; } set { megaTextBox.ScrollBars = value; } }
        public int Text_Height { get { return megaTextBox.Height; } set { megaTextBox.Height = value; } }
        /// <summary>The box holds a number: frmMaster converts it to the property's type.</summary>
        public bool Text_IsNumber { get; set; }
        /// <summary>The text the box starts with.</summary>
        public string Text_Default { get { return textDefault; } set { textDefault = value; if (value != null) megaTextBox.Text = value; } }
        string textDefault;
    }

    /// <summary>A key typed in or picked from CallForm, with the name it stands for in megaDisplay.</summary>
    public class megaFind : megaText
    {
        public Label megaDisplay = new Label { Dock = DockStyle.Fill };
        public Button megaButton = new Button { Text = "...", Dock = DockStyle.Right, Width = 30 };
        public event EventHandler megaTextBox_textChanged;

        public megaFind()
        {
            Panel row = new Panel { Height = 22 };
            megaTextBox.Dock = DockStyle.Left;
            megaTextBox.Width = 120;
            row.Controls.AddRange(new Control[] { megaDisplay, megaButton, megaTextBox });
            Controls.Remove(megaTextBox);
            AddInput(row);
            megaTextBox.TextChanged += (sender, e) => megaTextBox_textChanged?.Invoke(this, e);
            megaButton.Click += (sender, e) =>
            {
                if (CallForm != null && CallForm.ShowDialog() == DialogResult.OK)
                    megaTextBox.Text = GlobalData.Current.InputBoxText;
            };
        }

        /// <summary>The picking list that the button opens.</summary>
        public Form CallForm { get; set; }
        public string DisplayMember { get; set; }
        /// <summary>The property of the picked object that the box holds.</summary>
        public string ValueMember { get; set; }
    }

    public class megaDate : megaControl
    {
        public DateTimePicker megaDateBox = new DateTimePicker();

        public megaDate() { AddInput(megaDateBox); }

        public DateTime Text_Datebox { get { return megaDateBox.Value; } set { megaDateBox.Value = value; } }
    }

    public class megaCombo : megaControl
    {
        public ComboBox megaComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public megaCombo() { AddInput(megaComboBox); }

        public object DataSource { get { return megaComboBox.DataSource; } set { megaComboBox.DataSource = value; } }
        public string DisplayMember { get { return megaComboBox.DisplayMember; } set { megaComboBox.DisplayMember = value; } }
        public string ValueMember { get { return megaComboBox.ValueMember; } set { megaComboBox.ValueMember = value; } }
        public string Text_Textbox { get { return megaComboBox.Text; } set { megaComboBox.Text = value; } }
    }
}
