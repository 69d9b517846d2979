/*
 * Holds the contacts. SynFlModel is one SynFl row, and SynFl reads and writes it through
 * BusinessObject and gives new contacts a Guid key. It also lists contacts with the names of their
 * Store, Department and Position, and finds a contact by pwd.
 */
using System;
using System.Data;

namespace AccessControlClassLibrary.BusinessObjects
{
    public class SynFlModel
    {
        public string id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string PhoneNo { get; set; }
        public string pwd { get; set; }
        public string eMail { get; set; }
        public string Store { get; set; }
        public string Department { get; set; }
        public string Position { get; set; }
        public string Memo { get; set; }
    }

    /// <summary>The contacts; Store, Department and Position hold FilPin ids.</summary>
    public class SynFl : BusinessObject<SynFlModel>
    {
        protected override string Table { get { return "SynFl"; } }

        public SynFl() { }
        public SynFl(string _find) { find = _find; }

        /// <summary>A contact without an id gets a new key, left in Fields.</summary>
        public override string Insert()
        {
            // Only an id that is null or "" is replaced; a given id is inserted as it is.
            if (string.IsNullOrEmpty(Fields.id)) Fields.id = Guid.NewGuid().ToString();
            return base.Insert();
        }

        public DataTable ReadZoom(string layout)
        {
            // Store, Department and Position each join FilPin on their own, so a missing FilPin
            // row gives a null description without dropping the contact. find matches an exact id
            // or any part of the name.
            return Db.Query("SELECT s.id, s.Name AS name, s.Address, s.PhoneNo, s.eMail, st.name AS StoreDescription, " +
                            "d.name AS DepartmentDescription, p.name AS PositionDescription, s.Memo, s.pwd FROM SynFl s " +
                            "LEFT JOIN FilPin st ON st.id = s.Store LEFT JOIN FilPin d ON d.id = s.Department " +
                            "LEFT JOIN FilPin p ON p.id = s.Position " +
                            "WHERE s.id = @p0 OR s.Name LIKE '%' || @p0 || '%' ORDER BY s.Name", find);
        }

        /// <summary>The id of the contact whose pwd this is, "" when there is none.</summary>
        public string Readonlypwd(string pwd)
        {
            // When several contacts share a pwd, the first row returned wins.
            DataTable t = Db.Query("SELECT id FROM SynFl WHERE pwd = @p0", pwd);
            return t.Rows.Count == 0 ? "" : t.Rows[0]["id"].ToString();
        }
    }
}
