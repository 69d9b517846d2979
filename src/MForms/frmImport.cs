using System;
using System.Windows.Forms;
using AccessControlClassLibrary.BusinessObjects;

namespace DorlaRex.MForms
{
    /// <summary>
    /// One row of a tablet, opened from CallImport as a new time record: the contact whose pwd
    /// it holds, its time and its direction. Saving stores it as frmXorFl does.
    /// </summary>
    public class frmImport : frmXorFl
    {
        string dt;
        string io;

        public frmImport(string pw, string dt_, string io_) : base("new", new SynFl().Readonlypwd(pw))
        {
            dt = dt_;
            io = io_;
        }

        public override void LoadData()
        {
            base.LoadData();
            // The same fixed positions as the import loop of CallImport.
            ((templates.UserControls.megaDate)Controls.Find("megaDate_dt", true)[0]).megaDateBox.Value =
                new DateTime(Convert.ToInt16(dt.Substring(0, 4)), Convert.ToInt16(dt.Substring(5, 2)), Convert.ToInt16(dt.Substring(8, 2)),
                             Convert.ToInt16(dt.Substring(11, 2)), Convert.ToInt16(dt.Substring(14, 2)), Convert.ToInt16(dt.Substring(17, 2)));
            ((RadioButton)Controls.Find(io.Equals("In") ? "radioButton_In" : "radioButton_Out", true)[0]).Checked = true;
            this.Text = "Εγγραφή απο tablet - " + dt + " " + io;
        }
    }
}
