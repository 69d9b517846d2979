/*
 * Maps the XroFl table of entries and exits onto XroFlModel through BusinessObject, with the
 * contact kept as its id. It adds a count of matching records and a list for the list window.
 */
using System;
using System.Data;

namespace AccessControlClassLibrary.BusinessObjects
{
    public class XroFlModel
    {
        public string id { get; set; }
        public SynFlModel SynFlid { get; set; } = new SynFlModel();
        public DateTime dt { get; set; }
        /// <summary>
        /// Holds InOut.In (1) or InOut.Out (-1) as a plain int.
        /// </summary>
        public int InOut { get; set; }
    }

    /// <summary>The entry (InOut.In) and exit (InOut.Out) times of the contacts.</summary>
    public class XroFl : BusinessObject<XroFlModel>
    {
        protected override string Table { get { return "XroFl"; } }

        public XroFl() { }
        public XroFl(string _find) { find = _find; }

        /// <summary>How many records hold this contact, time and direction; Fields stay as they are.</summary>
        public int Read(string synFlId, DateTime dt, int inOut)
        {
            // A result above 0 means a record with exactly this contact, dt and direction already
            // exists.
            return Convert.ToInt32(Db.Query("SELECT COUNT(*) FROM XroFl WHERE SynFlid = @p0 AND dt = @p1 AND InOut = @p2",
                                            synFlId, dt, inOut).Rows[0][0]);
        }

        public DataTable ReadZoom(string layout)
        {
            // Only 1 gets the first label; -1 and any other value get the second.
            return Db.Query("SELECT x.id, x.dt, x.SynFlid AS SynFlId, s.Name AS SynFlDescription, " +
                            "CASE x.InOut WHEN 1 THEN 'Είσοδος' ELSE 'Έξοδος' END AS InOutDescription " +
                            "FROM XroFl x LEFT JOIN SynFl s ON s.id = x.SynFlid " +
                            "WHERE x.SynFlid = @p0 OR s.Name LIKE '%' || @p0 || '%' ORDER BY x.dt DESC", find);
        }
    }

    public class InOut
    {
        public int In { get { return 1; } }
        public int Out { get { return -1; } }
    }
}
