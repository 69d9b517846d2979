/*
 * Lists the FilPin records of one TypeOfPin in a list window. The type chosen at construction goes
 * to the query, to the window title and to every edit form the list opens.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using alphaFrameWork;
using AccessControlClassLibrary.BusinessObjects;
using templates.Forms;

namespace DorlaRex.CallForms
{
    /// <summary>
    /// List of the FilPin records of one type: stores, departments, positions, absence types or
    /// schedule groups. Editing goes through frmPinFl.
    /// </summary>
    public class CallPinFrm : CallFrm
    {
        #region Initialization Data
        private FilPin.TypeOfPin type;
        public CallPinFrm(FilPin.TypeOfPin _type)
        {
            type = _type;
            Name = "CallPinFrm";
            BO = "AccessControlClassLibrary.dll";
            EXE = Application.ExecutablePath;
        }
        #endregion

        #region Basic setting For ListOnlyForm
        override public List<string> GetData(string strFind)
        {
            List<object> defColumns = new List<object>();
            defColumns.Add(new DataGridViewTextBoxColumn());
            defColumns.Add(new DataGridViewTextBoxColumn());
            List<string> aName = new List<string>(new[] { "id", "name" });
            List<string> aTitle = new List<string>(new[] { "Visible=False", "περιγραφή" });
            // The title shows the enum member's name.
            this.Text = "Κατάλογος - " + type;
            aTitle = new AlphaFramework().customizationforGrid(aTitle, Name);
            // The search text is wrapped in % on both sides before FilPin gets it, so an empty
            // search becomes "%%".
            new AlphaFramework().Bind(DataGrid, new FilPin("%" + strFind + "%").ReadZoom(type, 0), defColumns, aName, aTitle);
            List<string> aId = new List<string>();
            aId.Add("id");
            return aId;
        }

        override public string Delete(List<string> id)
        {
            // Deletes by the first key, the id, whatever the type.
            return new FilPin().Delete(id[0]);
        }

        override public Form CallForm(List<string> id)
        {
            // Passing the type lets frmPinFl give a new record this list's type.
            return new MForms.frmPinFl(id[0], type);
        }
        #endregion
    }
}
