/*
 * Shows a report as a grid over a date range. Each subclass passes a query that takes the two
 * dates, plus the column names and their titles. ShowData runs the query with the pickers' values
 * and binds the result, once on load and again on every showButton click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using alphaFrameWork;

namespace DorlaRex.reportForms
{
    /// <summary>A report over a date range: the rows of its query for the chosen days.</summary>
    public class ReportFrm : Form
    {
        public DateTimePicker fromDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Left = 3, Top = 4, Width = 110 };
        public DateTimePicker toDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Left = 120, Top = 4, Width = 110 };
        public Button showButton = new Button { Text = "Προβολή", Left = 240, Top = 3 };
        public DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        protected Panel panel1 = new Panel { Dock = DockStyle.Top, Height = 30 };
        /// <summary>
        /// Called with fromDate and toDate; returns the rows to show.
        /// </summary>
        Func<DateTime, DateTime, DataTable> query;
        List<string> names;
        List<string> titles;

        public ReportFrm(string name, string title, Func<DateTime, DateTime, DataTable> query_, string[] names_, string[] titles_)
        {
            Name = name;
            Text = title;
            query = query_;
            names = names_.ToList();
            titles = titles_.ToList();
            ClientSize = new System.Drawing.Size(700, 400);
            // Starts on the first of this month: on day 17, AddDays(1 - 17) steps back 16 days.
            // toDate keeps the picker's default, the current date.
            fromDate.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            showButton.Click += (sender, e) => ShowData();
            panel1.Controls.AddRange(new Control[] { fromDate, toDate, showButton });
            Controls.Add(grid);
            // grid (Fill) is added before panel1 (Top), so the panel keeps its strip above the
            // grid.
            Controls.Add(panel1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowData();
        }

        public void ShowData()
        {
            AlphaFramework af = new AlphaFramework();
            // Builds one text column per name, with titles matched to names by position after
            // customizationforGrid adjusts them for this report's Name.
            af.Bind(grid, query(fromDate.Value, toDate.Value), names.Select(n => (object)new DataGridViewTextBoxColumn()).ToList(),
                    names, af.customizationforGrid(titles, Name));
        }
    }

    public class FrmHmerologio : ReportFrm
    {
        public FrmHmerologio() : base("FrmHmerologio", "Παρουσιολόγιο", reports.Queries.Hmerologio,
                                      new[] { "name", "day", "firstIn", "lastOut" },
                                      new[] { "όνομα", "ημέρα", "πρώτη είσοδος", "τελευταία έξοδος" }) { }
    }

    public class FrmAdeies : ReportFrm
    {
        public FrmAdeies() : base("FrmAdeies", "Άδειες - Απουσίες", reports.Queries.Adeies,
                                  new[] { "name", "type", "fdt", "ldt", "Description" },
                                  new[] { "όνομα", "τύπος", "από", "εως", "σχόλια" }) { }
    }

    /// <summary>Today only: each contact's last movement and absence.</summary>
    public class GenViewFrm : ReportFrm
    {
        /// <summary>
        /// The title's date is fixed when the form is built, and the query ignores both picker
        /// dates and always asks for today.
        /// </summary>
        public GenViewFrm() : base("GenViewFrm", "Γενική εικόνα - " + DateTime.Today.ToString("ddd dd/MM/yyyy"),
                                   (from, to) => reports.Queries.GenView(DateTime.Today),
                                   new[] { "name", "movement", "time", "absence" },
                                   new[] { "όνομα", "κίνηση", "ώρα", "απουσία" })
        {
            // Hidden because the dates have no effect on this report.
            panel1.Visible = false;
        }
    }
}
