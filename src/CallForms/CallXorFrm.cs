/*
 * Lists time records, either all of them or only those of one contact when built with a contact
 * id. GetData reads the records through XroFl's ReadZoom with the search text and binds six
 * columns, showing the single dt value twice, once as a date and once as a time. LoadDefaultCombos
 * locks the search to the given contact id and reloads. CallForm checks that locked state to pass
 * the contact on to a new record's form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alphaFrameWork;
using AccessControlClassLibrary.BusinessObjects;
using templates.Forms;

namespace DorlaRex.CallForms
{
    public class CallXorFrm : CallFrm
    {
        #region Initialization Data
        /// <summary>
        /// Empty means no contact filter, and only a value that is not blank after trimming locks
        /// the form to one contact.
        /// </summary>
        private string idSyn = "";
        public CallXorFrm()
        {
            setFormsGlobals();
        }
        public CallXorFrm(bool Modal)
        {
            myModal = Modal;
            setFormsGlobals();
        }
        public CallXorFrm(string _idSyn)
        {
            idSyn = _idSyn;
            setFormsGlobals();
        }
        public CallXorFrm(string _idSyn,bool Modal)
        {
            myModal = Modal;
            idSyn = _idSyn;
            setFormsGlobals();
        }
        #endregion

        #region Basic setting For ListOnlyForm
        override public List<string> GetData(string strFind)
        {
            List<object> defColumns = new List<object>();
            defColumns.Add(new DataGridViewTextBoxColumn() );
            DataGridViewTextBoxColumn dateColumn = new DataGridViewTextBoxColumn();
            dateColumn.DefaultCellStyle.Format = "ddd dd/MM/yyyy";
            dateColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defColumns.Add(dateColumn);
            for (int i = 0; i < 2; i++)
            {
                defColumns.Add(new DataGridViewTextBoxColumn() );
            }
            DataGridViewTextBoxColumn timeColumn = new DataGridViewTextBoxColumn();
            timeColumn.DefaultCellStyle.Format = "HH:mm:ss";
            timeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defColumns.Add(timeColumn);
            DataGridViewTextBoxColumn statusColumn = new DataGridViewTextBoxColumn();
            statusColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defColumns.Add(statusColumn);
            // "dt" appears twice: the second column shows it as a date and the fifth as a time, as
            // their formats set above.
            List<string> aName = new List<string>( new[] { "id", "dt", "SynFlId", "SynFlDescription", "dt", "InOutDescription" });
            List<string> aTitle = new List<string>(new[] { "Visible=False", "Ημερομηνία", "κωδικός", "όνομα", "Ώρα", "Τύπος" });
            this.Text = "Κατάλογος χρόνων";
            aTitle = new AlphaFramework().customizationforGrid(aTitle, Name);
            // XroFl takes the search text, so once the form is locked it reads only the given
            // contact's records.
            new AlphaFramework().Bind(DataGrid, new XroFl(strFind).ReadZoom(Name), defColumns, aName, aTitle);
            List<string> aId = new List<string>();
            aId.Add("id");
            return aId;
        }

        override public string Delete(List<string> id)
        {
            return new XroFl().Delete(id[0]);
        }

        override public Form CallForm(List<string> id)
        {
            // A new record gets the contact id only when the search box holds non-blank text and
            // both it and the clear button are disabled, the state that LoadDefaultCombos sets;
            // otherwise the form opens with the id alone.
            if (id[0].Equals("new") && !searchBox.Enabled && !CrearButton.Enabled && searchBox.Text.Trim().Length>0 )
                return new MForms.frmXorFl(id[0],searchBox.Text);
            else
                return new MForms.frmXorFl(id[0]);
        }

        override public void CustomizeMenu()
        {
        }

        override public void LoadDefaultCombos(ComboBox searchBox)
        {
            // With no contact id the search controls stay as the base form leaves them.
            if (idSyn.Trim().Length > 0)
            {
                searchBox.Text = idSyn;
                searchBox.Enabled = false;
                CrearButton.Enabled = false;
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
                checkBox2.Checked = false;
                checkBox2.Enabled = false;
                // GetData runs again with the locked contact id, so the grid shows only that
                // contact's records.
                GetData(searchBox.Text);
            }
        }
        #endregion

        /// <summary>
        /// Name is the key for grid customization and ReadZoom.
        /// </summary>
        private void setFormsGlobals()
        {
            Name = "CallXorFrm";
            BO = "AccessControlClassLibrary.dll";
            EXE = Application.ExecutablePath;
        }
    }
}
