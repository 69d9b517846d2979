/*
 * Lists work schedules. GetData reads them through WorH's ReadZoom with the search text and the
 * form Name, and binds seven columns, with the start and end dates shown with the weekday. GetData
 * returns "id" as the key column, which Delete and CallForm read as id[0]. The form adds no menu
 * items and no default combo values, and both constructors run InitializeComponent before
 * setFormsGlobals.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using alphaFrameWork;
using AccessControlClassLibrary.BusinessObjects;
using templates.Forms;

namespace DorlaRex.CallForms
{
    public class CallWorH : CallFrm
    {
        #region Initialization Data
        /// <summary>
        /// InitializeComponent assigns this container, so Dispose always has one to dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //=============================
        public CallWorH()
        {
            InitializeComponent();
            setFormsGlobals();
        }
        /// <summary>
        /// Modal is stored in myModal for the base form; otherwise this matches the default
        /// constructor.
        /// </summary>
        public CallWorH(bool Modal )
        {
            InitializeComponent();
            myModal = Modal;
            setFormsGlobals();
        }
        #endregion

        #region Basic setting For ListOnlyForm
        override public List<string> GetData(string strFind)
        {
            List<object> defColumns = new List<object>();
            // The id column is plain; the two date columns show the weekday, e.g. "ddd dd/MM/yyyy",
            // centred.
            defColumns.Add(new DataGridViewTextBoxColumn());
            DataGridViewTextBoxColumn fromDateColumn = new DataGridViewTextBoxColumn();
            fromDateColumn.DefaultCellStyle.Format = "ddd dd/MM/yyyy";
            fromDateColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defColumns.Add(fromDateColumn);
            DataGridViewTextBoxColumn toDateColumn = new DataGridViewTextBoxColumn();
            toDateColumn.DefaultCellStyle.Format = "ddd dd/MM/yyyy";
            toDateColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defColumns.Add(toDateColumn);
            for (int i = 0; i < 4; i++)
            {
                defColumns.Add(new DataGridViewTextBoxColumn() );
            }
            // defColumns, aName and aTitle line up by index: a plain id column, two formatted date
            // columns, then four plain ones, seven in total.
            List<string> aName = new List<string>( new[] { "id", "dts", "dte","DatesDescription", "sDelay", "eDelay", "Sxolia" });
            List<string> aTitle = new List<string>(new[] { "Κωδικός", "Έναρξη", "Λήξη", "Τμήμα", "Καθ.Εισ.", "Καθ.Εξ.", "Σχόλια" });
            this.Text = "Κατάλογος ωραρίων";
            aTitle = new AlphaFramework().customizationforGrid(aTitle, Name);
            // ReadZoom gets the search text through the WorH constructor and the form Name as its
            // key.
            new AlphaFramework().Bind(DataGrid, new WorH(strFind).ReadZoom(Name), defColumns, aName, aTitle);
            //===================================
            List<string> aId = new List<string>();
            aId.Add("id");
            return aId;
        }

        override public string Delete(List<string> id)
        {
            // Only the first key value, the schedule id, is passed to WorH.Delete.
            return new WorH().Delete(id[0]);
        }

        override public Form CallForm(List<string> id)
        {
            return new MForms.frmWorH(id[0]);
        }

        /// <summary>
        /// No items are added, so the menu keeps only what the base form provides.
        /// </summary>
        override public void CustomizeMenu()
        {  
        }

        override public void LoadDefaultCombos(ComboBox searchBox)
        {
        }
        #endregion

        /// <summary>
        /// Name is the key for grid customization and ReadZoom here too.
        /// </summary>
        private void setFormsGlobals()
        {
            Name = "CallWorH";
            BO = "AccessControlClassLibrary.dll";
            EXE = Application.ExecutablePath;
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
