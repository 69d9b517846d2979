// Stands in for the maker's forms framework "templates": the edit window, bound to its fields
// object through the datafield of each mega control.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using templates.UserControls;

namespace templates.Forms
{
    public class frmMaster : Form
    {
        public string BO;
        public string EXE;
        public TabControl tabControl1 = new TabControl { Dock = DockStyle.Fill };
        public TabPage Page1 = new TabPage { Name = "Page1" };
        public ToolStrip menu = new ToolStrip();

        public frmMaster()
        {
            tabControl1.Controls.Add(Page1);
            menu.Items.Add("Αποθήκευση", null, (sender, e) => UpdateBtn());
            menu.Items.Add("Κλείσιμο", null, (sender, e) => Close());
            Controls.Add(tabControl1);
            Controls.Add(menu);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadDefaults();
            LoadData();
            CustomizeMenu();
        }

        public virtual void LoadDefaults() { }
        public virtual void LoadData() { }
        public virtual void UpdateBtn() { }
        public virtual void CustomizeMenu() { }
        public virtual void ErrTrapping(string err, string ctrl) { }

        /// <summary>The mega controls at any depth, each with the property that its datafield names.</summary>
        IEnumerable<KeyValuePair<megaControl, PropertyInfo>> Bound(Control parent, object fields)
        {
            foreach (Control c in parent.Controls)
            {
                megaControl m = c as megaControl;
                PropertyInfo p = m == null || m.datafield == null ? null : fields.GetType().GetProperty(m.datafield);
                if (p != null) yield return new KeyValuePair<megaControl, PropertyInfo>(m, p);
                foreach (KeyValuePair<megaControl, PropertyInfo> inner in Bound(c, fields)) yield return inner;
            }
        }

        /// <summary>Shows each property of fields in the control bound to it.</summary>
        public void LoadData(object fields)
        {
            foreach (KeyValuePair<megaControl, PropertyInfo> b in Bound(this, fields))
            {
                object v = b.Value.GetValue(fields);
                if (b.Key is megaFind find)
                    find.megaTextBox.Text = v == null ? "" : Convert.ToString(v.GetType().GetProperty(find.ValueMember).GetValue(v));
                else if (b.Key is megaText text) text.megaTextBox.Text = Convert.ToString(v);
                else if (b.Key is megaDate date) date.megaDateBox.Value = (DateTime)v;
                else if (b.Key is megaCombo combo) combo.megaComboBox.SelectedValue = v ?? "";
            }
        }

        /// <summary>A copy of fields holding what the bound controls show; a value that does not
        /// fit goes to ErrTrapping with the control's name and is left as it was.</summary>
        public object UpdateBtn(object fields)
        {
            object copy = Activator.CreateInstance(fields.GetType());
            foreach (PropertyInfo p in fields.GetType().GetProperties())
                p.SetValue(copy, p.GetValue(fields));
            foreach (KeyValuePair<megaControl, PropertyInfo> b in Bound(this, fields))
            {
                PropertyInfo p = b.Value;
                try
                {
                    if (b.Key is megaFind find)
                    {
                        object v = Activator.CreateInstance(p.PropertyType);
                        p.PropertyType.GetProperty(find.ValueMember).SetValue(v, find.megaTextBox.Text);
                        p.SetValue(copy, v);
                    }
                    else if (b.Key is megaText text)
                        p.SetValue(copy, Convert.ChangeType(text.megaTextBox.Text, text.Text_IsNumber ? p.PropertyType : typeof(string)));
                    else if (b.Key is megaDate date) p.SetValue(copy, date.megaDateBox.Value);
                    else if (b.Key is megaCombo combo)
                    {
                        if (combo.megaComboBox.SelectedValue == null) throw new FormatException(combo.Text_Label);
                        p.SetValue(copy, combo.megaComboBox.SelectedValue.ToString());
                    }
                }
                catch (Exception ex)
                {
                    ErrTrapping(ex.Message, b.Key.Name);
                }
            }
            return copy;
        }
    }
}
