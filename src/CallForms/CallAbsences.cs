/*
 * Shows the absences in a list window. GetData builds the grid columns and binds the rows of
 * Absences.ReadZoom for the search text. Delete and CallForm serve the window's delete and edit
 * commands, and LoadDefaultCombos locks the search to one contact when idSyn is set. Both
 * constructors set the names the framework uses, and Name also keys the grid customization.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using alphaFrameWork;
using AccessControlClassLibrary.BusinessObjects;
using templates.Forms;

namespace DorlaRex.CallForms
{
    /// <summary>
    /// List of absences (Absences). It can be opened locked to a single contact through the idSyn
    /// constructor, and a new absence then starts with that contact.
    /// </summary>
    public class CallAbsences : CallFrm
    {
        #region Initialization Data
        /// <summary>
        /// An empty or blank value means the list is not locked; every check trims it first.
        /// </summary>
        private string idSyn = "";
        public CallAbsences()
        {
            setFormsGlobals();
        }
        public CallAbsences(string _idSyn)
        {
            idSyn = _idSyn;
            setFormsGlobals();
        }
        #endregion

        #region Basic setting For ListOnlyForm
        override public List<string> GetData(string strFind)
        {
            // One column per entry of aName, in the same order: id, then the two formatted date
            // columns for fdt and ldt, then five plain ones.
            List<object> defColumns = new List<object>();
            defColumns.Add(new DataGridViewTextBoxColumn());
            for (int i = 0; i < 2; i++)
            {
                DataGridViewTextBoxColumn dateColumn = new DataGridViewTextBoxColumn();
                dateColumn.DefaultCellStyle.Format = "ddd dd/MM/yyyy HH:mm";
                dateColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                defColumns.Add(dateColumn);
            }
            for (int i = 0; i < 5; i++)
            {
                defColumns.Add(new DataGridViewTextBoxColumn());
            }
            // aName, aTitle and defColumns line up by position, so the two "Visible=False" titles
            // are those of id and FilId.
            List<string> aName = new List<string>(new[] { "id", "fdt", "ldt", "SynId", "SynDescription", "FilId", "FilDescription", "Description" });
            List<string> aTitle = new List<string>(new[] { "Visible=False", "από ημερομηνία", "εως ημερομηνία", "κωδικός", "όνομα", "Visible=False", "τύπος", "σχόλια" });
            this.Text = "Κατάλογος απουσιών κ αδειών";
            aTitle = new AlphaFramework().customizationforGrid(aTitle, Name);
            new AlphaFramework().Bind(DataGrid, new Absences(strFind).ReadZoom(Name), defColumns, aName, aTitle);
            List<string> aId = new List<string>();
            aId.Add("id");
            // The key column names, from which each chosen row's keys are read.
            return aId;
        }

        override public string Delete(List<string> id)
        {
            // Only the first key, id, is used.
            return new Absences().Delete(id[0]);
        }

        override public Form CallForm(List<string> id)
        {
            // A new absence opened from a locked list starts with that contact; an edit passes
            // only the record id.
            if (id[0].Equals("new") && idSyn.Trim().Length > 0)
                return new MForms.frmAbsences(id[0], idSyn);
            else
                return new MForms.frmAbsences(id[0]);
        }

        override public void LoadDefaultCombos(ComboBox searchBox)
        {
            // Locked to a contact, as CallXorFrm is.
            if (idSyn.Trim().Length > 0)
            {
                searchBox.Text = idSyn;
                searchBox.Enabled = false;
                CrearButton.Enabled = false;
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
                checkBox2.Checked = false;
                checkBox2.Enabled = false;
                // Reloads with the contact's id, which ReadZoom matches against SynId and against
                // any name that contains it.
                GetData(searchBox.Text);
            }
        }
        #endregion

        private void setFormsGlobals()
        {
            Name = "CallAbsences";
            BO = "AccessControlClassLibrary.dll";
            EXE = Application.ExecutablePath;
        }
    }
}
